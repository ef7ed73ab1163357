/*
 * Drives the jukebox screen: it fetches track rows, keeps those not flagged deleted, sorts them
 * and hands them to the list view, then a coroutine waits until every row has loaded its BGM bank,
 * filling a progress bar as it goes. Continuous play works by filling playList and letting Update
 * raise the static play event for the next entry whenever the sound is idle; the matching row
 * answers by calling BgmPlay. Closing stays blocked until loading ends, then restores the town
 * BGM.
 */
using Model.Master;
using Network;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Next
{
	public class Jukebox : MonoBehaviour
	{
		public delegate void JukeboxBgmPlayHandler(long masterId);
		public static event JukeboxBgmPlayHandler JukeboxBgmPlayEvent;

		public delegate void JukeboxBgmStopHandler(long masterId);
		public static event JukeboxBgmStopHandler JukeboxBgmStopEvent;

		[SerializeField]
		private JukeboxList jukeboxList;
		[SerializeField]
		private UILabel playTitle;
		[SerializeField]
		private GameObject playIcon;
		[SerializeField]
		private UITexture thumbnailTexture;
		[SerializeField]
		private JukeboxSound jukeboxSound;
		[SerializeField]
		private GameObject bootCollider;
		[SerializeField]
		private UIProgressBar progress;
		[SerializeField]
		private UILabel progressCount;

		[SerializeField]
		private long backButtonPriority = 99999998;

		[SerializeField]
		private int TownBgmId = 2;

		/// <summary>
		/// Non-deleted tracks, highest OrderNo first; playList is a copy of it used for continuous
		/// play, and an empty playList stops auto-advance.
		/// </summary>
		private List<JukeboxData> jukeboxData = new List<JukeboxData>();
		private List<JukeboxData> playList = new List<JukeboxData>();

		private bool addBackkeyEvent = false;
		private bool readyFlag = false;
		private int playIndex = 0;
		private bool backKeyFlag = false;

		private void Awake()
		{
			backKeyFlag = true;
		}

		private void OnEnable()
		{
			if (addBackkeyEvent == false)
			{
				addBackkeyEvent = true;

				Next.Android.BackButtonOrderedEvents.AddHandler(backButtonPriority, OnBackkey);
				backKeyFlag = true;
			}
		}

		private void OnDisable()
		{
			if (addBackkeyEvent)
			{
				addBackkeyEvent = false;

				Next.Android.BackButtonOrderedEvents.RemoveHandler(OnBackkey);
			}
		}

		private void Update()
		{
			// backKeyFlag is cleared once the close path starts, which halts auto-advance while
			// the screen is leaving.
			if (backKeyFlag == false)
			{
				return;
			}

			if (jukeboxSound.Busy)
			{
				return;
			}

			// IsPlaying turns false when a track ends, so this starts the next entry; with 3
			// entries and playIndex 2 it raises entry 2 and playIndex wraps to 0.
			if (jukeboxSound.IsPlaying() == false && playList.Count > 0)
			{
				JukeboxBgmPlayEvent(playList[playIndex % playList.Count].Id);
				playIndex = (playIndex + 1) % playList.Count;
			}
		}

		private void Start()
		{
			initJukeBox();
		}

		private void initJukeBox()
		{
			var fetch = Promisify.Fetch<ParsedJukebox>(
				onGot =>
				{
					RequestHelper.GetParsedJukeboxListVer2(
						new RequestHelper.Listeners.Jukebox(onGot));
				})
				.Then(jukeboxMaterialList =>
				{
					jukeboxMaterialList.Where(e => e.DeleteFlg == 0).ToList().ForEach(jl =>
					{
						jukeboxData.Add(new JukeboxData(jl.Id, jl.OrderNo, jl.Name, jl.Ruby,
							jl.ThumbnailId, jl.ResourceId));
					});

					// OrderNoの降順でソート
					if (jukeboxMaterialList != null && jukeboxMaterialList.Count > 0)
					{
						// For x.OrderNo 3 and y.OrderNo 5 the result is 2, placing y first, so
						// larger OrderNo values lead.
						jukeboxData.Sort(delegate (JukeboxData x, JukeboxData y)
						{
							return (Int32)(y.OrderNo - x.OrderNo);
						});

						jukeboxList.Set(jukeboxData);
					}

					return jukeboxMaterialList;
				})
				;

			StartCoroutine(checkSoundLoad(fetch));
		}

		private IEnumerator checkSoundLoad(Bellero.Promise<List<ParsedJukebox>> fetch)
		{
			while (fetch.State == Bellero.PromiseStatus.Pending)
			{
				yield return null;
			}

			// On a failed fetch the screen is unlocked at once so it can still be closed.
			if (fetch.State == Bellero.PromiseStatus.Rejected)
			{
				bootCollider.SetActive(false);
				readyFlag = true;
				yield break;
			}

			while (jukeboxList.ReadyFlag == false)
			{
				yield return null;
			}

			int count = 0;
			for (int i = 0; i < jukeboxList.GetListCount(); ++i)
			{
				var jl = jukeboxList.GetList(i);
				if (jl.ReadyFlag == false)
				{
					++count;
				}
			}

			if (count > 0)
			{
				while (true)
				{
					// This counts rows still not ready; with count 4 and one left, the bar shows
					// 0.75 and the label shows 3/4.
					int doneCount = 0;
					for (int i = 0; i < jukeboxList.GetListCount(); ++i)
					{
						var jl = jukeboxList.GetList(i);
						if (jl.ReadyFlag == false)
						{
							++doneCount;
						}
					}

					progress.value = (float)(count - doneCount) / (float)count;
					progressCount.text = string.Format("{0}/{1}", count - doneCount, count);

					if (0 >= doneCount)
					{
						break;
					}

					yield return null;
				}
			}

			// プレイボタンのコライダーを有効にする.
			for (int i = 0; i < jukeboxList.GetListCount(); ++i)
			{
				var jl = jukeboxList.GetList(i);
				if (jl != null)
				{
					jl.EnablePlayToggle();
				}
			}

			// One second passes after the play toggles start their tween before the boot collider
			// goes away and input is allowed.
			yield return new WaitForSeconds(1f);

			// 起動いけいけボタンのコライダーを除去
			bootCollider.SetActive(false);
			readyFlag = true;
		}

		public void OnBackkey()
		{
			if (readyFlag == false)
			{
				return;
			}
			Sound.PlaySE("SE_UI_Menu_Cancel3");

			OnTapCloseButton();
		}

		/// <summary>閉じるボタンタップ</summary>
		public void OnTapCloseButton()
		{
			if (readyFlag == false)
			{
				return;
			}

			if (jukeboxSound.Busy)
			{
				return;
			}

			if (backKeyFlag == false)
			{
				return;
			}
			// Cleared before navigating so a second tap or back press does nothing and Update
			// stops starting tracks.
			backKeyFlag = false;

			Sound.PlayBGM(TownBgmId);

			Bellero.Yatagarasu.Navigator.GoToPrevious();
		}

		/// <summary>BGMを鳴らす</summary>
		public void BgmPlay(int cue, string title, string thumbnailId)
		{
			if (jukeboxSound.Busy == true)
			{
				return;
			}

			// Re-selecting the track already playing leaves it running instead of restarting it.
			if (jukeboxSound.IsPlaying() == true)
			{
				if (jukeboxSound.CueName == cue)
				{
					return;
				}
			}

			jukeboxSound.Play(cue);

			playTitle.text = title;

			// 右上のサムネイルとマークの再生
			if (playIcon.activeSelf == false)
			{
				playIcon.SetActive(true);

				TownUtility.TweenStartChildren(playIcon.gameObject.transform);
			}

			thumbnailTexture.gameObject.SetActive(true);
			TextureLoader.SetLoadingIcon(thumbnailTexture, TextureLoader.TextureSizeType.NoAlpha282x282);
			TextureLoader.LoadAsset(thumbnailId, thumbnailTexture, TextureLoader.IllustCategory.JukeboxThumbnail, null);
		}

		/// <summary>BGM停止</summary>
		public void BgmStop()
		{
			if (jukeboxSound.Busy == true)
			{
				return;
			}

			if (jukeboxSound.IsPlaying() == false)
			{
				return;
			}

			// プレイリストのクリア
			ClearPlayList();

			// Stopping after the playlist is emptied keeps Update from taking the silence as a
			// finished track and starting the next one.
			jukeboxSound.Stop();

			playTitle.text = string.Empty;
			playIcon.SetActive(false);
			thumbnailTexture.gameObject.SetActive(false);
		}

		public void ClearPlayList()
		{
			playList.Clear();
		}

		public void OnAllPlayButton()
		{
		}

		public void ListPlay(long id)
		{
			ClearPlayList();

			playIndex = 0;

			// プレイリストを作成.
			List<JukeboxData> pList = new List<JukeboxData>();
			jukeboxData.ForEach(e =>
			{
				pList.Add(e);
			});

			// 短押しで選択された曲が指定の番号になるように.
			for (int i = 0; i < pList.Count; i++)
			{
				// If id is absent playIndex stays 0; with duplicate ids the last match wins, since
				// the loop does not break.
				if (pList[i].Id == id)
				{
					playIndex = i;
				}
			}

			// Stopping the current track lets Update start playList[playIndex] once the stop
			// finishes and the sound is neither busy nor playing.
			jukeboxSound.Stop();

			playList = pList;
		}
	}
}
