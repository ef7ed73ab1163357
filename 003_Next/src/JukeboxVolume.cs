/*
 * Shows the saved BGM volume on a slider and applies slider moves to playback at once; on destroy
 * the saved volume is set again, so changes here do not outlast the screen.
 */
using UnityEngine;

namespace Next
{
	public class JukeboxVolume : MonoBehaviour
	{
		[SerializeField]
		private UISlider bgmSlider;

		/// <summary>
		/// Initialize.
		/// </summary>
		private void Start()
		{
			bgmSlider.value = GameOption.Sound.BgmVolume;
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		private void OnDestroy()
		{
			Sound.SetBGMVolume(GameOption.Sound.BgmVolume);
		}

		/// <summary>
		/// BGM低音量変更
		/// </summary>
		public void OnChangeBGMSliderValue()
		{
			if (UIProgressBar.current != null)
			{
				Sound.SetBGMVolume(UIProgressBar.current.value);
			}
		}
	}
}
