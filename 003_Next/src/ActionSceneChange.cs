/*
 * Walks the character to within 4 units of a target, then plays a zoom effect there, navigates to
 * the scene named by ArgStr1 and deactivates itself.
 */
namespace Next
{
	using Bellero;
	using Bellero.Yatagarasu;
	using UnityEngine;

	public class ActionSceneChange : ActionBase
	{
		private readonly float distance = 4.0f;

		protected override void kickAction()
		{
			this.stopDistance = this.distance;

			Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.UpdateUserMove(this.actionData.Target, 4f);
		}

		protected override void execAction()
		{
			this.StartCoroutine(TownSimpleModeZoomEffect.sceneChangeEffectStart(this.actionData.Target, () =>
			{
				// シーン遷移
				Navigator.Navigate(this.actionData.ArgStr1);
				// 自分消す
				this.gameObject.SetActive(false);
			}));
		}
	}
}
