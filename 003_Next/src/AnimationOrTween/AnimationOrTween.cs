/*
 * Enumerations for tween play direction, enable and disable conditions, and trigger kinds.
 */
namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		/// <summary>
		/// Toggle takes 0 and Forward 1, so Direction and DisableCondition match by number: -1, 0,
		/// 1.
		/// </summary>
		Toggle,
		Forward
	}

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState
	}
	
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable,
		DisableAfterForward
	}

    public enum Trigger
    {
	    OnClick,
	    OnHover,
	    OnPress,
	    OnHoverTrue,
	    OnHoverFalse,
	    OnPressTrue,
	    OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
	    OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse
	}
}
