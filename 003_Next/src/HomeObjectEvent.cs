using Network;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using UnityEngine;
using Model.Master;
using Bellero.Obmelia;

namespace Next
{
	/// <summary>
	/// イベントカレンダー
	/// </summary>
	public class HomeObjectEvent : MonoBehaviour, IGetParsedHomeObjectListListener
	{
		public enum HomeObjectType
		{
			EventObject = 0,
			NormalObject = 1,
		}
	
		[SerializeField]
		private GameObject homeModelRoot;
		[SerializeField]
		private string paperObjectName;
		[SerializeField]
		private Vector3 dir;
		
		private List<ParsedHomeObject> homeObjectList = new List<ParsedHomeObject>();
		private readonly string homeEventObjectNameFormat = "UI/NoAtlas/Event/paper_{0:D2}";
		private readonly string homeObjectNameFormat = "Background/Home-obj/mdl_bg_home_001_obj_{0:D3}_00";
		private readonly string homeObjectNameHeader = "HomeObj_";
		private List<GameObject> objectList = new List<GameObject>();
		private bool readyFlag = false;
		private MeshRenderer meshRendererComponent;
		private bool paperReadFlag;

		/// <summary>
		/// Awake this instance.
		/// </summary>
		/// <description>
		/// 起動時処理.
		/// </description>
		private void Awake()
		{
			enabled = false;
			readyFlag = false;
		}

		/// <summary>
		/// Raises the disable event.
		/// </summary>
		/// <description>
		/// 無効時処理.
		/// </description>
		private void OnDisable()
		{
			HomeTap.TapEvent -= OnClickHomeObject;
			destroyHomeObject();
			destroyEventPaper();
		}

		/// <summary>
		/// Raises the enable event.
		/// </summary>
		/// <description>
		/// 有効時処理.
		/// </description>
		private void OnEnable()
		{
			readyFlag = false;
			HomeTap.TapEvent += OnClickHomeObject;
			StartCoroutine(homeObject());
		}
		
		/// <summary>
		/// Homes the object.
		/// </summary>
		/// <returns>The object.</returns>
		/// <description>
		/// ホームオブジェクト生成.
		/// </description>
		private IEnumerator homeObject()
		{
			// Waits until the global instance and its user data exist, because the request below
			// reads the current time from it and later callbacks compare against it.
			while (UniqueComponent<gv>.Instance == null)
			{
				yield return null;
			}
			while (UniqueComponent<gv>.Instance.UserData == null)
			{
				yield return null;
			}

			// The model root must have children before the paper renderer can be looked up;
			// otherwise initEventPaper finds nothing and meshRendererComponent stays null.
			while (homeModelRoot.gameObject.transform.childCount == 0)
			{
				yield return null;
			}

			initHomeObject();
			initEventPaper();
			// The result arrives through OnGetParsedHomeObjectList on this listener, so readyFlag
			// stays false and taps are ignored until then.
			RequestHelper.GetParsedHomeObjectListByNow(this,UniqueComponent<gv>.Instance.Now.DateTimeNow);
			yield break;
		}

		/// <summary>
		/// Raises the get parsed home object list event.
		/// </summary>
		/// <description>
		/// ホームオブジェクトリスト取得通知.
		/// </description>
		public void OnGetParsedHomeObjectList(List<ParsedHomeObject> list)
		{
			createObject(list);
		}

		/// <summary>
		/// Creates the object.
		/// </summary>
		/// <param name="list">List.</param>
		/// <description>
		/// ホームオブジェクト生成.
		/// </description>
		private void createObject(List<ParsedHomeObject> list)
		{
			if (list == null)
			{
				return;
			}
			foreach (ParsedHomeObject ho in list)
			{
				DateTime dtStart;
				// Entries whose start or end date cannot be parsed are skipped rather than failing
				// the whole list.
				if(!DateTime.TryParse(ho.StartDate,out dtStart)) continue;
				
				DateTime dtEnd;
				if(!DateTime.TryParse(ho.EndDate,out dtEnd)) continue;
				
				// Shows only entries that are not deleted and whose half-open period contains now:
				// start inclusive, end exclusive.
				if (ho.DeleteFlg == 0 && dtStart <= UniqueComponent<gv>.Instance.Now.DateTimeNow && dtEnd > UniqueComponent<gv>.Instance.Now.DateTimeNow)
				{
					// long.Parse throws on a non-numeric resource id, which ends the loop before
					// readyFlag is set.
					long id = long.Parse(ho.ResourceId);
					// Object types other than 0 and 1 match no case and are ignored.
					switch ((HomeObjectType)ho.ObjectType)
					{
						case HomeObjectType.EventObject:
							eventPaperLoad(ho,id);
							break;
						case HomeObjectType.NormalObject:
							homeObjectLoad(ho,id);
							break;
					}
				}
			}
			// Set even though the loads started above are still pending; taps only match objects
			// once their load has added them to homeObjectList.
			readyFlag = true;
		}

		/// <summary>
		/// Raises the click home object event.
		/// </summary>
		/// <returns>The click home object.</returns>
		/// <param name="gobj">Gobj.</param>
		/// <description>
		/// ホームオブジェクトクリック通知.
		/// </description>
		public bool OnClickHomeObject(GameObject gobj)
		{
			if (!readyFlag)
			{
				return false;
			}
			// Only objects renamed with the header prefix, as the event paper is, can match;
			// furniture is named by bare id and never passes this check.
			if (gobj.name.IndexOf(homeObjectNameHeader) == 0)
			{
				string sid = gobj.name.Replace(homeObjectNameHeader, string.Empty);
				long lid;
				if (long.TryParse(sid, out lid))
				{
					foreach (ParsedHomeObject ho in homeObjectList)
					{
						if (ho.Id == lid)
						{
							switch ((HomeObjectType)ho.ObjectType)
							{
								case HomeObjectType.EventObject:
									if (!string.IsNullOrEmpty(ho.Url))
									{
										UIWebViewWindow.Instance.Open(ho.Url, null);
									}
									break;
								case HomeObjectType.NormalObject:
									break;
							}
							// A matching id consumes the tap even when there is no URL to open.
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Loads the asset.
		/// </summary>
		/// <returns>The asset.</returns>
		/// <param name="FileName">File name.</param>
		/// <description>
		/// 読み込み済みアセットのチェック&非同期読み込み処理.
		/// </description>
		public Promise<Texture> LoadAsset(string FileName)
		{
			return Takamagahara.assets.Fetch<Texture>(new AssetRequest
			                                          {
				AssetBundleName = FileName,
				Cancellation = AssetRequestOptions.Requestor(gameObject),
			});
		}

		/// <summary>
		/// Inits the event paper.
		/// </summary>
		/// <description>
		/// 初期化処理.
		/// </description>
		private void initEventPaper()
		{
			paperReadFlag = false;
			MeshRenderer[] mrs = homeModelRoot.gameObject.GetComponentsInChildren<MeshRenderer>();
			if (mrs != null)
			{
				// Takes the first renderer whose object name equals paperObjectName; null if none
				// is found.
				meshRendererComponent = mrs.FirstOrDefault(mr => mr.gameObject.name.Equals(paperObjectName)  );
			}
		}

		/// <summary>
		/// Destroys the event paper.
		/// </summary>
		/// <description>
		/// 破棄処理.
		/// </description>
		private void destroyEventPaper()
		{
			// ここでは破棄しない（モデルの破棄で破棄される）
		}

		/// <summary>
		/// Eventpapers the load.
		/// </summary>
		/// <param name="ho">Ho.</param>
		/// <param name="id">Identifier.</param>
		/// <description>
		/// イベントカレンダー呼び出し処理.
		/// </description>
		private void eventPaperLoad(ParsedHomeObject ho, long id)
		{
			// Only the first event entry in a pass is shown, since there is a single paper
			// renderer; OnEnable resets this through initEventPaper.
			if (paperReadFlag)
			{
				return;
			}
			paperReadFlag = true;
			StartCoroutine(eventPaperLoader(ho, string.Format(homeEventObjectNameFormat, id)));
		}

		/// <summary>
		/// Eventpapers the loader.
		/// </summary>
		/// <returns>The loader.</returns>
		/// <param name="ho">Ho.</param>
		/// <param name="fileName">File name.</param>
		/// <description>
		/// イベントカレンダーロード処理.
		/// </description>
		private IEnumerator eventPaperLoader(ParsedHomeObject ho, string fileName)
		{
			Promise<Texture> fetchTexture = LoadAsset(fileName);
			// Polls each frame because the fetch is cancelled with this object, and Then must run
			// only after the promise settles.
			while (fetchTexture.State == PromiseStatus.Pending)
			{
				yield return null;
			}
			fetchTexture
			.Then(texture =>
			      {
				meshRendererComponent.material.mainTexture = texture;
				// Renaming lets OnClickHomeObject recover the entry id from the tapped object's
				// name, e.g. "HomeObj_12" gives 12.
				meshRendererComponent.gameObject.name = homeObjectNameHeader + ho.Id.ToString();
				// A collider is needed for the paper to receive taps; an existing one is reused.
				MeshCollider mc = meshRendererComponent.gameObject.GetComponent<MeshCollider>();
				if (mc == null)
				{
					mc = meshRendererComponent.gameObject.AddComponent<MeshCollider>();
				}
				homeObjectList.Add(ho);

				return texture;
			})
			.Catch(e =>
			       {
			});
			yield break;
		}

		/// <summary>
		/// Inits the object list.
		/// </summary>
		/// <description>
		/// 初期化処理.
		/// </description>
		private void initHomeObject()
		{
			objectList.Clear();
		}

		/// <summary>
		/// Destroys the object list.
		/// </summary>
		/// <description>
		/// 破棄処理.
		/// </description>
		private void destroyHomeObject()
		{
			for (int itr = 0; itr < objectList.Count; itr++)
			{
				if (objectList[itr] != null)
				{
					UnityEngine.Object.Destroy(objectList[itr]);
				}
				// 破棄済み（null）の要素はスキップする
			}
			objectList.Clear();
		}

		/// <summary>
		/// 家具オブジェクトロード処理を呼び出します
		/// </summary>
		/// <param name="ho">ParsedHomeObject.</param>
		/// <param name="id">Resource ID.</param>
		/// @return void
		private void homeObjectLoad(ParsedHomeObject ho, long id)
		{
			StartCoroutine(homeObjectLoader(ho, string.Format(homeObjectNameFormat, id)));
		}
		
		/// <summary>
		/// homeObject file loader.
		/// </summary>
		/// <param name="ho">ParsedHomeObject.</param>
		/// <param name="fileName">File name.</param>
		/// @return void
		private IEnumerator homeObjectLoader(ParsedHomeObject ho, string fileName)
		{
			Promise<GameObject> fetchGameObj = Takamagahara.assets.Fetch<GameObject> (new AssetRequest{
				AssetBundleName = fileName,
				Cancellation = AssetRequestOptions.Requestor(gameObject),
			});

			while (fetchGameObj.State == PromiseStatus.Pending) {
				yield return null;
			}
			
			fetchGameObj.Then (asset => {
				/// 読み込む家具オブジェクトをGameObjectタイプへ変換
				GameObject obj = Instantiate(asset) as GameObject;
				/// 変換した家具オブジェクトをアクティブ化
				obj.SetActive (true);
				/// 家具オブジェクト配置する場所を移す
				TownUtility.ChangeParent(obj.transform, this.gameObject.transform);

				/// 家具オブジェクトのレイヤー設定
				NGUITools.SetChildLayer(obj.transform,this.gameObject.layer);

				/// 家具オブジェクトの角度設定
				obj.transform.eulerAngles = dir;
				// Named by bare id, so furniture matches no tap entry and is not added to
				// homeObjectList.
				obj.name = ho.Id.ToString();
				objectList.Add(obj);
				return obj;
			}).Catch(e =>
			         {
			});
			yield break;
		}
	}
}
