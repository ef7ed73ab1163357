using UnityEngine;

namespace Next
{
	/// <summary>
	/// A hit point gauge: each frame it shows the hit point UpdateHp picks (the party's, unless a
	/// subclass picks another) as the slider's fill and the label's number.
	/// </summary>
	public class UiHpGauge : MonoBehaviour
	{
		[SerializeField]
		private UISlider RefGauge;

		[SerializeField]
		private UILabel RefLabel;

		protected BattlePoint hp;

		protected virtual void Update()
		{
			UpdateHp();
			if (hp == null)
			{
				return;
			}
			ChildObjects.FindOrCreate(this, ref RefGauge, "Gauge");
			ChildObjects.FindOrCreate(this, ref RefLabel, "Label");
			RefGauge.value = hp.MaxValue > 0 ? Mathf.Clamp01(hp.Value / (float)hp.MaxValue) : 0f;
			RefLabel.text = hp.Value.ToString();
		}

		protected virtual void UpdateHp()
		{
			hp = BattleParty.Instance.Status.HitPoint;
		}
	}
}
