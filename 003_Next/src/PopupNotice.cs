/*
 * Downloads banner images for a list of notices and shows each notice not yet dismissed in a
 * popup, remembering ticked notices in a small JSON file under the persistent data path. Setup
 * drops stored ids, fetches a signed URL and then a texture for each banner path, and stores the
 * resulting pairs in the static dataList. Show runs the display coroutine on the single registered
 * instance, one window at a time, then clears dataList so the same notices are not shown twice. A
 * stored id only hides its notice until the day changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MiniJSON;
using Network;
using Bellero;
using UnityEngine;
using Request = Network.Request;

namespace Next
{
	public class PopupNotice : MonoBehaviour
	{
		//============================================================
		//
		// メンバー
		//
		//------------------------------------------------------------
		private static PopupNotice		instance						= null;

		/// <summary>
		/// Opened and closed only through its Open and Close methods, whose callback reports the
		/// check mark state.
		/// </summary>
		[SerializeField]
		private UIPopupNoticeWindow		PopupNoticeWindow				= null;

		/// <summary>
		/// Running display coroutine; non-null means a popup sequence is in progress, and it is
		/// reset when the sequence ends.
		/// </summary>
		private IEnumerator				popupNoticeShowing				= null;

		/// <summary>
		/// Written by Setup once textures have loaded and emptied by Show after display, so it is
		/// shared by whatever instance is registered.
		/// </summary>
		private static Data[]			dataList						= null;

		//============================================================
		//
		// （クラス）情報
		//
		//------------------------------------------------------------
		private class Data
		{
			/// <summary>
			/// Pairs a notice with its downloaded banner; a Data is only built when a texture was
			/// obtained.
			/// </summary>
			public PopUpNotice Info		= null;
			public Texture Texture		= null;
		}
		
		//============================================================
		//
		// （クラス）表示判定用データ（簡易cookie）
		//
		//------------------------------------------------------------
		private class PopupNoticeInfo
		{
			//ここに保存するデータはシンプルに作る。
			private Dictionary<string, object> data		= null;

			private string filepath						= null;

			/// <summary>
			/// Loading, pruning and saving at once means each construction rewrites or deletes the
			/// file, so expired ids are dropped before any lookup.
			/// </summary>
			public PopupNoticeInfo(string Filepath)
			{
				filepath = Filepath;
				Load();
				RemovePast();
				Save();
			}

			public void RemovePast()
			{
				if (data == null)
				{
					return;
				}

				//削除対象を検出
				var key_List	= new List<string>(data.Keys);
				// Midnight of the current day in ticks: an id added at 15:00 yesterday holds ticks
				// below this value and is removed, while one added at 09:00 today stays.
				var date		= UniqueComponent<gv>.Instance.Now.DateTimeNow.Date.Ticks;

				//削除
				foreach (var key in key_List)
				{
					object unixTimeObj;
					if (!data.TryGetValue(key, out unixTimeObj))
					{
						continue;
					}
				
					//null対策で処理分けている
					if (unixTimeObj == null || !(unixTimeObj is long))
					{
						data.Remove(key);
						continue;
					}
					
					var unixTime = (long)unixTimeObj;
					if (unixTime < date)
					{
						data.Remove(key);
					}
				}
				
				// An empty dictionary becomes null so Save deletes the file instead of writing an
				// empty object.
				if (data.Count <= 0)
				{
					data = null;
				}
			}

			public bool ContainsId(long Id)
			{
				if (data == null)
				{
					return false;
				}

				// Ids are stored as decimal strings because JSON object keys are strings.
				return data.ContainsKey(Id.ToString());
			}
			
			public void AddId(long Id)
			{
				if (data == null)
				{
					data = new Dictionary<string, object>();
				}
				
				// Stores the full current time, which RemovePast later compares against the start
				// of the day.
				data[Id.ToString()] = UniqueComponent<gv>.Instance.Now.DateTimeNow.Ticks;
			}

			public void Load()
			{
				data = null;

				if (File.Exists(filepath))
				{
					string json = File.ReadAllText(filepath);
					try
					{
						// Malformed content or a top level that is not an object ends as null, so
						// every notice counts as not yet seen.
						data = (Dictionary<string, object>)Json.Deserialize(json);
					}
					catch (Exception)
					{
						data = null;
					}
				}
			}
			
			public void Save()
			{
				//エラー処理はしない（エラー時はユーザーに直接的な不利益は発生しないはず）
				try
				{
					if (data != null && data.Count >= 1)
					{
						string json = Json.Serialize(data);
						File.WriteAllText(filepath, json);
					}
					else
					{
						// With no ids left the file is removed rather than kept empty.
						File.Delete(filepath);
					}
				}
				catch (Exception)
				{
					//エラーは握りつぶす。
				}
			}

			public void Clear()
			{
				data = null;
			}
		}
		
		//============================================================
		//
		// プロパティ
		//
		//------------------------------------------------------------
		public static PopupNotice Instance
		{
			get
			{
				return instance;
			}
		}

		//インスタンス表示中判定
		public bool IsPopupNoticeProcessing
		{
			get
			{
				return popupNoticeShowing != null;
			}
		}

		//表示可能判定
		public static bool IsShown
		{
			get
			{
				// True only between a Setup that produced at least one notice and the next Show.
				return instance != null && dataList != null && dataList.Length > 0;
			}
		}

		//============================================================
		//
		// 標準メソッド
		//
		//------------------------------------------------------------
		//初期化
		private void Awake()
		{
			if (instance != null)
			{
				// A second instance throws here, so instance never changes while one is alive.
				throw new Exception("instance is not null");
			}
			
			instance = this;
			PopupNoticeWindow.gameObject.SetActive(true);
		}

		//破棄
		private void OnDestroy()
		{
			if (instance == this)
			{
				// The guard keeps a rejected duplicate from clearing the registered instance.
				instance = null;
			}
		}

		//============================================================
		//
		// ロジック
		//
		//------------------------------------------------------------

		//テクスチャロード処理
		private static IEnumerator LoadPopupNoticeTexture(string Url, Action<Texture> OnSucceeded, Action<string> OnFailed, Func<bool> IsCancelled)
		{
			using (var www = new WWW(Url))
			{
				while (!www.isDone)
				{
					yield return null;
				}
			
				// Checked only after the download finishes, so a cancelled load calls neither
				// callback.
				if (IsCancelled())
				{
					yield break;
				}
			
				if (string.IsNullOrEmpty(www.error))
				{
					Texture	texture = null;
					var		error	= string.Empty;
				
					try
					{
						texture = www.texture;
					}
					catch (Exception e)
					{
						error	= e.ToString();
						texture = null;
					}

					if (texture != null)
					{
						if (!texture.isBogus())
						{
							OnSucceeded(texture);
						}
						else
						{
							OnFailed("texture is bogus");
						}
					}
					else
					{
						if (string.IsNullOrEmpty(error))
						{
							error = "texture is null";
						}
					
						OnFailed(error);
					}
				}
				else
				{
					OnFailed(www.error);
				}
			}
		}
	
		//お知らせリストのテクスチャを読み込む
		private static IEnumerator PopupNoticeTextureLoader(IEnumerable<PopUpNotice> PopUpNoticeList, IDictionary<string, Texture> LoadedTextureList, Action OnDone, Func<bool> IsCancelled)
		{
			// Set by the cancellation callback; the request callback also reads it, so a late
			// response starts no texture download.
			var cancel	= false;

			//キャンセルされたらその時点で処理完了を通知する
			using (IsCancelled.connect(() => { cancel = true; OnDone(); }))
			{
				// On cancellation OnDone runs from the callback, and the loop then exits without
				// calling it a second time.
				foreach (var Item in PopUpNoticeList)
				{
					if (cancel)
					{
						yield break;
					}
					
					//ロード済みはスキップ
					if (LoadedTextureList.ContainsKey(Item.BannerPath))
					{
						continue;
					}
					
					Texture texture		= null;
					// True while a request or texture download is pending; every success and
					// failure path resets it so the wait loop below ends.
					var     dataGetter	= false;

					var request = Request.GetAssetSignedUrlRequest(
						BannerPath: Item.BannerPath,
						onSuccess: res =>
						{
							if (cancel)
							{
								dataGetter = false;
								return;
							}

							Utils.CoroutinesProcessor.Add(LoadPopupNoticeTexture(
								Url:res.Url,
								OnSucceeded:b => { texture = b; dataGetter = false; },
								OnFailed:s => { texture = null; dataGetter = false; },
								IsCancelled:IsCancelled
							));
						},
						onFailed: res =>
						{
							texture = null;
							dataGetter = false;
						});

					// Set before sending, so a callback that completes synchronously inside the
					// request is not overwritten afterwards.
					dataGetter = true;
					Sephiroth.Feature.Transaction.Scheduler.Instance.RequestManual(request.send);

					//テクスチャロード完了まで待つ。
					while (dataGetter)
					{
						yield return null;
					}

					if (cancel)
					{
						yield break;
					}
					
					//取得失敗したらスキップ。
					if (texture == null)
					{
						continue;
					}
					
					//ロード済みにする。
					LoadedTextureList[Item.BannerPath] = texture;
				}
				
				//処理完了
				OnDone();
			}
		}
		
		//お知らせポップアップ表示
		private IEnumerator ShowPopupNotice(IEnumerable<Data> DataList, PopupNoticeInfo Info, Action OnDone)
		{
			var viewer = new Utils.ViewerSwitcher();

			//ウインドウ表示中かどうか
			var isShowing = false;
			try
			{
				foreach (var Item in DataList)
				{
					isShowing = true;
					// Result is the check mark state: only a ticked notice is recorded and saved,
					// so unticked ones appear again next time.
					this.PopupNoticeWindow.Open(Item.Texture, (Result) =>
					{
						if (Result)
						{
							Info.AddId(Item.Info.Id);
							Info.Save();
						}

						isShowing = false;
					});

					//最上位画面以外ならそもそも表示を見えなくする
					viewer.SetVisible(PopupNoticeWindow.gameObject);

					//表示終了待ち
					while (isShowing)
					{
						viewer.SetVisible(PopupNoticeWindow.gameObject);
						yield return null;
					}

					//プレイヤー表示
					viewer.Restore();
				}
			}
			finally
			{
				// isShowing is still true here only when the coroutine is stopped during display;
				// Close then invokes the callback, so a ticked notice is still saved.
				if (isShowing)
				{
					PopupNoticeWindow.Close();
				}

				if (OnDone != null)
				{
					OnDone();
				}
			}
		}

		//実行
		private void ShowPopupNotice(Data[] DataList, Action OnDone)
		{
			// Constructing the info loads, prunes and saves the file before display adds any ids.
			var info = new PopupNoticeInfo(GetInfoFilePath());
			
			if (DataList != null && DataList.Length > 0)
			{
				popupNoticeShowing = ShowPopupNotice(DataList, info, () =>
				{
					try
					{
						if (OnDone != null)
						{
							OnDone();					
						}
					}
					finally
					{
						// Unity's overloaded comparison makes this false once the component has
						// been destroyed.
						if (this != null)
						{
							popupNoticeShowing = null;
						}
					}
				});
				Utils.CoroutinesProcessor.Add(popupNoticeShowing);
			}
			else if (OnDone != null)
			{
				// With nothing to show, completion is reported at once and popupNoticeShowing
				// stays null.
				OnDone();
			}
		}

		/// <summary>
		/// お知らせウインドウ表示
		/// </summary>
		/// <param name="OnDone">処理終了イベント</param>
		public static void Show(Action OnDone)
		{
			// Without a live instance the caller still gets OnDone, and dataList is left
			// untouched.
			if (Instance == null)
			{
				if (OnDone != null)
				{
					OnDone();
				}
				return;
			}
		
			Instance.ShowPopupNotice(dataList, () =>
			{
				//重複防止のため空にしておく。
				dataList = null;

				if (OnDone != null)
				{
					OnDone();
				}
			});
		}

		/// <summary>
		/// お知らせセットアップ
		/// </summary>
		/// <param name="List">お知らせリスト</param>
		/// <param name="OnDone">処理終了イベント</param>
		/// <param name="IsCancelled">キャンセルされたかどうか判定するメソッドを指定してください。</param>
		public static void Setup(List<PopUpNotice> List, Action OnDone, Func<bool> IsCancelled)
		{
			// The loaded array replaces dataList even when it is empty or null, for example after
			// a failure.
			Utils.CoroutinesProcessor.Add(SetupPopupNotice(List, OnDone:(dataList) =>
			{
				PopupNotice.dataList = dataList;

				if (OnDone != null)
				{
					OnDone();
				}
			}, IsCancelled: IsCancelled));
		}

		private static IEnumerator SetupPopupNotice(List<PopUpNotice> PopUpNoticeList, Action<Data[]> OnDone, Func<bool> IsCancelled)
		{
			IEnumerator	loader	= null;
			Data[]		result	= null;

			using (var viewChanger = new Utils.ViewerSwitcher())
			{
				try
				{
					var targetList = new List<PopUpNotice>();

					//表示してよいかどうかの情報
					var info = new PopupNoticeInfo(GetInfoFilePath());

					//表示済みは除外
					foreach (var Item in PopUpNoticeList)
					{
						if (info.ContainsId(Item.Id))
						{
							continue;
						}
						targetList.Add(Item);
					}

					//テクスチャ読み込み
					var loadedTextureList = new Dictionary<string, Texture>();
					// The loader's completion callback nulls loader, which ends the wait below and
					// tells the finally block not to remove it.
					loader = PopupNoticeTextureLoader(targetList, loadedTextureList, () => loader = null, IsCancelled);
					Utils.CoroutinesProcessor.Add(loader);

					while (loader != null)
					{
						yield return null;
					}

					//表示データ作成
					var popupData = new List<Data>();
					foreach (var Item in targetList)
					{
						Texture texture;
						// Notices whose banner failed to load are dropped, so result can be
						// shorter than targetList.
						if (loadedTextureList.TryGetValue(Item.BannerPath, out texture))
						{
							//表示するリストに追加
							var data = new Data();
							data.Info    = Item;
							data.Texture = texture;
							popupData.Add(data);
						}
					}

					//表示データ確定
					result = popupData.ToArray();
				}
				finally
				{
					// Still set only if this coroutine ended before the loader finished, so the
					// leftover loader is removed from the processor.
					if (loader != null)
					{
						Utils.CoroutinesProcessor.Remove(loader);
					}

					if (OnDone != null)
					{
						// result stays null if anything before ToArray threw or the coroutine was
						// stopped, and that null then becomes dataList.
						OnDone(result);
					}
				}
			}
		}
		
		//============================================================
		//
		// ローカルメソッド
		//
		//------------------------------------------------------------
		//情報ファイルのフルパスを返す
		private static string GetInfoFilePath()
		{
			// Fixed file name under the persistent data path, used by both Setup and display.
			return Application.persistentDataPath + "/uSrt4N6S";
		}
	}		
}
