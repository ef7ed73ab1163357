/*
 * Represents one track row: Set shows its name, reading and thumbnail and loads the track's BGM
 * bank, raising ReadyFlag when loading ends. Taps call back into the jukebox screen to start
 * continuous play from this row or to stop, and the static play and stop events set this row's
 * toggle and act on it when their Id matches. While the sound component is busy, a collider is
 * shown over the row to block taps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public class JukeboxLabel: MonoBehaviour
	{
		[SerializeField]
		private Jukebox jukeboxMain;

		[SerializeField]
		private UILabel bgmName;

		[SerializeField]
		private UIToggle toggleObj;

		[SerializeField]
		private UILabel bgmTime;
		
		[SerializeField]
		private UILabel ruby;

		[SerializeField]
		private GameObject colliderObj;

		[SerializeField]
		private GameObject cursorObj;

		[SerializeField]
		private UITexture iconTexture;

		private JukeboxData jukeboxData;
		private string bankName;

		public bool ReadyFlag
		{
			get;
			private set;
		}

		private void Awake()
		{
			colliderObj.SetActive(true);
		}

		private void OnEnable()
		{
			Jukebox.JukeboxBgmPlayEvent += autoPlayEvent;
			Jukebox.JukeboxBgmStopEvent += autoStopEvent;

			JukeboxSound.PlayButtonColliderEvent += EnableCollider;
		}

		private void OnDestroy()
		{
			Jukebox.JukeboxBgmPlayEvent -= autoPlayEvent;
			Jukebox.JukeboxBgmStopEvent -= autoStopEvent;

			JukeboxSound.PlayButtonColliderEvent -= EnableCollider;

			// bankName is set only when this row loaded the bank itself, so a bank already loaded
			// elsewhere is not unloaded here.
			if (string.IsNullOrEmpty(bankName) == false)
			{
				Sound.Unload(bankName);
			}
		}

		public void Set(JukeboxData mjs)
		{
			jukeboxData = mjs;

			bgmName.text = jukeboxData.Name;
			ruby.text = jukeboxData.Ruby;

			TextureLoader.SetLoadingIcon(iconTexture, TextureLoader.TextureSizeType.NoAlpha282x282);
			TextureLoader.LoadAsset(mjs.ThumbnailId, iconTexture, TextureLoader.IllustCategory.JukeboxThumbnail, null);

			// Int32.Parse throws for a non-numeric ResourceId, ending Set before loading starts.
			StartCoroutine(loadBgm((Int32.Parse(mjs.ResourceId))));
		}

		private IEnumerator loadBgm(int cue)
		{
			if(Sound.IsLoadedBGM(cue) == false)
			{
				// Cue 42 gives the path Sound/BGM/bgm_0000042.
				var bgmBank = Sound.Load(new string[] { "Sound/BGM/bgm_" + cue.ToString("D7") }, null);
				// A load error also ends the wait, so ReadyFlag is raised either way.
				while (Sound.IsLoaded(bgmBank) == false && Sound.IsLoadError(bgmBank) == false)
				{
					yield return null;
				}

				bankName = bgmBank;
			}

			bgmTime.text = string.Empty;

			ReadyFlag = true;
			yield break;
		}

		public void EnablePlayToggle()
		{
			TownUtility.TweenStartChildren(colliderObj.transform);
		}

		public void TweenFinish()
		{
			colliderObj.SetActive(false);
		}

		public void EnableCollider(bool flag)
		{
			var panel = colliderObj.GetComponent<UISprite>();
			if(panel != null)
			{
				// Rows whose collider lacks a UISprite are left untouched; otherwise the blocker
				// is drawn at alpha 0.1.
				panel.alpha = 0.1f;

				colliderObj.SetActive(flag);
			}
		}

		/// <summary>
		/// BGMの再生
		/// </summary>
		private void playBgm()
		{
			if(toggleObj.value == true)
			{
				jukeboxMain.BgmPlay(Int32.Parse(jukeboxData.ResourceId), jukeboxData.Name, jukeboxData.ThumbnailId);
			}
			else
			{
				jukeboxMain.BgmStop();
			}
		}

		/// <summary>
		/// カーソルオンオフ
		/// </summary>
		public void OnChangeToggle()
		{
			cursorObj.SetActive(UIToggle.current.value);
		}

		/// <summary>
		/// BGM再生ボタンタップ
		/// </summary>
		public void OnTapButton()
		{
			// Toggle on starts continuous play from this row's Id; toggle off stops playback and
			// clears the playlist.
			if (toggleObj.value == true)
			{
				jukeboxMain.ListPlay(jukeboxData.Id);
			}
			else
			{
				jukeboxMain.BgmStop();
			}
		}

		private void autoPlayEvent(long masterId)
		{
			if(jukeboxData.Id == masterId)
			{
				toggleObj.value = true;

				playBgm();
			}
		}

		private void autoStopEvent(long masterId)
		{
			if (jukeboxData.Id == masterId)
			{
				toggleObj.value = false;

				playBgm();
			}
		}
	}
}
