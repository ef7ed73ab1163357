/*
 * Wraps jukebox BGM playback with a busy flag: Play and Stop refuse to start while an earlier call
 * is unfinished, and raise the collider event with true when they begin and with false once
 * playback has started or stopped. cueName and ctrlId are set only after Sound reports the track
 * playing, and are cleared when it ends or stops.
 */
using System.Collections;
using UnityEngine;

namespace Next
{
	public class JukeboxSound : MonoBehaviour
	{
		public delegate void PlayButtonColliderHandler(bool flag);
		public static event PlayButtonColliderHandler PlayButtonColliderEvent;

		private int? cueName;
		private int? ctrlId;

		public int? CueName
		{
			get { return cueName; }
		}

		private bool busy = false;

		public bool Busy
		{
			get { return busy; }
		}

		private void clearData()
		{
			cueName = null;
			ctrlId = null;

			busy = false;
		}

		private void Awake()
		{
			clearData();
		}

		private void OnEnable()
		{
			// Regular BGM is stopped whenever this component becomes enabled.
			Sound.StopBGM();
		}

		/// <summary>
		/// サウンド再生
		/// </summary>
		public void Play(int cue)
		{
			if (enabled == false)
			{
				return;
			}

			if (busy == true)
			{
				return;
			}
			busy = true;
			PlayButtonColliderEvent(true);

			StartCoroutine(playBgm(cue));
		}

		private IEnumerator playBgm(int cue)
		{
			var cId = Sound.PlayJukeboxBGM(cue);
			// A track that cannot play unlocks the buttons at once, as after its end.
			if (cId == BRASALIO.Sound.Constant.InvalidControlID)
			{
				clearData();
				PlayButtonColliderEvent(false);
				yield break;
			}
			while (Sound.IsPlaying(cId) == false)
			{
				yield return null;
			}

			cueName = cue;
			ctrlId = cId;

			busy = false;
			PlayButtonColliderEvent(false);
		}

		/// <summary>
		/// サウンド停止
		/// </summary>
		public void Stop()
		{
			if (enabled == false)
			{
				return;
			}

			if (busy == true)
			{
				return;
			}
			busy = true;
			PlayButtonColliderEvent(true);

			// With no cue recorded there is nothing to stop, so the busy state ends at once.
			if (cueName != null)
			{
				StartCoroutine(stopBgm());
			}
			else
			{
				clearData();
				PlayButtonColliderEvent(false);
			}
		}

		private IEnumerator stopBgm()
		{
			if(cueName != null)
			{
				Sound.StopJukeboxBGM((int)cueName);
				int? id = ctrlId;
				if (id != null)
				{
					while (Sound.IsPlaying((int)id))
					{
						yield return null;
					}
				}

				// A further second passes after playback ends before the buttons unlock.
				yield return new WaitForSeconds(1f);
			}

			clearData();
			PlayButtonColliderEvent(false);
		}

		public bool IsPlaying()
		{
			// Once the track has ended this clears the state, so callers see false and busy drops;
			// Jukebox.Update relies on this to advance.
			if(ctrlId != null)
			{
				if(Sound.IsPlaying(ctrlId.Value) == false)
				{
					clearData();
				}
			}

			return ctrlId != null;
		}
	}
}
