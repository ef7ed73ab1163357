using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The guide of a facility screen: it speaks the guide voice of the screen (GuideVoice master
	/// rows of its DisplayScene) at its timings, first EnterTiming once the screen starts. A timing
	/// with several voices picks one by their weights.
	/// </summary>
	public abstract class FacilityGuide : MonoBehaviour
	{
		private readonly List<Model.Master.GuideVoice> voices = new List<Model.Master.GuideVoice>();
		private bool isLoaded;

		public abstract Constant.Guide.Voice.Timing EnterTiming { get; }

		public abstract Constant.Guide.DisplayScene DisplayScene { get; }

		protected virtual void initialize()
		{
		}

		private void Start()
		{
			initialize();
			Database.Instance.getList<Model.Master.GuideVoice>(list =>
			{
				voices.AddRange(list.FindAll(x => x.PlayScene == ((long)DisplayScene).ToString() && x.DeleteFlg != "1"));
				isLoaded = true;
				PlayVoice(EnterTiming);
			});
		}

		protected void PlayVoice(Constant.Guide.Voice.Timing timing)
		{
			if (!isLoaded)
			{
				return;
			}
			var candidates = voices.FindAll(x => x.Timing == ((long)timing).ToString());
			long total = 0;
			candidates.ForEach(x => total += ModelsUtil.ModelsHelper.ToInt64(x.Weight));
			if (total <= 0)
			{
				return;
			}
			long pick = Random.Range(0, (int)total);
			foreach (var voice in candidates)
			{
				pick -= ModelsUtil.ModelsHelper.ToInt64(voice.Weight);
				if (pick < 0)
				{
					Sound.PlayVoice(voice.VoiceId);
					return;
				}
			}
		}
	}
}
