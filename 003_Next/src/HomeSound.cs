/*
 * On start, stops the current BGM with a middle-length fade, then tries to play BGM_Town every 0.5
 * seconds until it gets a valid control id, and then unmutes BGM.
 */
namespace Next
{
	using System.Collections;
	using UnityEngine;

	public class HomeSound : MonoBehaviour
	{
		private void Start()
		{
			this.StartCoroutine(this.homeSoundBoot());
		}

		private IEnumerator homeSoundBoot()
		{
			// town_bgmをいったん止める
			Sound.StopBGM(string.Empty, BRASALIO.Sound.Manager.FadeTimeType.Middle);

			// homeBGMを鳴らす
			while (true)
			{
				// ホームBGMが鳴りました
				if (Sound.PlayBGM("BGM_Town", 1f, 1f) != BRASALIO.Sound.Constant.InvalidControlID)
				{
					Sound.UnmuteBGM();
					break;
				}
				yield return new WaitForSeconds(0.5f);
			}

			yield break;
		}
	}
}
