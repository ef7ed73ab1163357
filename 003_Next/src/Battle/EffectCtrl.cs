using UnityEngine;

namespace Next
{
	/// <summary>
	/// 戦闘エフェクト: plays and pauses its particle systems, can follow a transform (AttachTrans)
	/// and goes away when finished; it carries the time group and scale of what it belongs to.
	/// </summary>
	public class EffectCtrl : MonoBehaviour
	{
		public TimeCtrl.Group TimeScaleGroup { get; set; }

		public TimeScale LocalTimeScale { get; set; }

		/// <summary>追従する対象</summary>
		public Transform AttachTrans { get; set; }

		public EffectCtrl()
		{
			TimeScaleGroup = TimeCtrl.Group.Other;
			LocalTimeScale = new TimeScale();
		}

		protected void LateUpdate()
		{
			if (AttachTrans != null)
			{
				transform.position = AttachTrans.position;
			}
		}

		public void Play()
		{
			foreach (var particle in GetComponentsInChildren<ParticleSystem>(true))
			{
				particle.Play();
			}
		}

		public void Pause()
		{
			foreach (var particle in GetComponentsInChildren<ParticleSystem>(true))
			{
				particle.Pause();
			}
		}

		/// <summary>終了(エフェクトを消す)</summary>
		public void OnFinish()
		{
			Destroy(gameObject);
		}
	}
}
