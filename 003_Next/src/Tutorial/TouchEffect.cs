/// <summary>The effect shown where the screen is touched; shown while this component is enabled.</summary>
public class TouchEffect : UniqueComponent<TouchEffect>
{
	public void EffectOn()
	{
		enabled = true;
	}

	public void EffectOff()
	{
		enabled = false;
	}
}
