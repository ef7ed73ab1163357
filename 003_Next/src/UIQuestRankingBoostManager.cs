/*
 * Shows a timed quest-ranking boost over a chosen UI object: a particle effect drawn by a separate
 * camera, plus labels with the boost's effect text and remaining time. Start records the panel's
 * and effect camera's defaults, then requests the boost list, after QuestUpdater setup when that
 * exists. OnGetParsedQuestBoostList keeps the list and requests the ranking for the player's
 * ranking id, and OnGetParsedQuestRankingList reduces it to that ranking's unexpired boosts. Each
 * LateUpdate takes the boost that is active now, copies the target panel's clipping and viewport,
 * and moves the effect and labels onto the target. Callers register targets with AddBoostTarget
 * and RemoveBoostTarget.
 */
using static Constant;
using Model.Master;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Utils;
using GameValue = gv;

namespace Next
{
	public class UIQuestRankingBoostManager : MonoBehaviour, IGetParsedQuestBoostListListener, IGetParsedQuestRankingListListener
	{
		[SerializeField] private Camera effectCamera;
		[SerializeField] private Camera uiCamera;
		[SerializeField] private GameObject refBoostEffect;
		[SerializeField] private GameObject effectParent;
		[SerializeField] private GameObject uiParent;
		[SerializeField] private UIPanel uiPanel;
		[SerializeField] private UILabel boostEffectLabel;
		[SerializeField] private UILabel limitLabel;
		/// <summary>
		/// Registered targets, with no duplicates; after a removal the first remaining entry
		/// becomes the followed target.
		/// </summary>
		private readonly List<GameObject> boostTargetList = new List<GameObject>();

		private Camera boostTargetCamera;
		private UIPanel boostTargetPanel;
		private GameObject boostTargetObject;

		/// <summary>
		/// Null until the responses arrive, so getNextBoost returns null meanwhile; empty when the
		/// player has no ranking score or the ranking is not open. getNextBoost removes each boost
		/// it returns.
		/// </summary>
		private List<ParsedQuestBoost> questBoostList;
		/// <summary>
		/// Holds the boost list between the boost response and the ranking response that filters
		/// it.
		/// </summary>
		private List<ParsedQuestBoost> receivedQuestBoostList;
		private ParsedQuestBoost curBoost;
		private ParticleSystem boostEffect;
		private Vector3 defaultPanelPosition;
		private UIDrawCall.Clipping defaultClipping;
		private Vector2 defaultClipOffset;
		private Vector2 defaultClipSoftness;
		private Vector4 defaultBaseClipRegion;
		private Rect defaultViewportRect;
		private float defaultFullSize;
		/// <summary>
		/// setBoostTarget can run before Start has captured the defaults; this flag stops it
		/// restoring default fields that are still unset.
		/// </summary>
		private bool isInitialized;

		public static UIQuestRankingBoostManager Instance;

		void LateUpdate()
		{
			updateBoost();
		}

		void Start()
		{
			// Hidden until a boost is active; setBoostActivate uses activeSelf to detect on/off
			// changes.
			uiParent.SetActive(false);

			defaultPanelPosition = uiPanel.transform.position;
			defaultClipping = uiPanel.clipping;
			defaultClipOffset = uiPanel.clipOffset;
			defaultClipSoftness = uiPanel.clipSoftness;
			defaultBaseClipRegion = uiPanel.baseClipRegion;
			defaultViewportRect = effectCamera.rect;
			defaultFullSize = effectCamera.orthographicSize;

			isInitialized = true;

			Action loadStart = delegate
			{
				RequestHelper.GetParsedQuestBoostListVer2(this, null);
			};

			if (QuestUpdater.Instance != null)
			{
				Action action = null;
				// Declared as null first so the delegate can call itself again when Setup reports
				// failure.
				action = delegate
				{
					QuestUpdater.Instance.Setup(delegate
					{
						loadStart();
					}, delegate
					{
						// On failure Setup is retried through CoroutinesProcessor after
						// 2.DelayByCount, with no limit on retries.
						CoroutinesProcessor.Add(2.DelayByCount(delegate
						{
							action();
						}));
					});
				};

				action();
			}
			else
			{
				loadStart();
			}
		}

		// クエストブーストリスト取得完了
		public void OnGetParsedQuestBoostList(List<ParsedQuestBoost> list)
		{
			// Without a ranking score no ranking request is made, so no boost is ever shown.
			if (UniqueComponent<GameValue>.Instance.MyQuestRankingScore == null)
			{
				questBoostList = new List<ParsedQuestBoost>();
			}
			else
			{
				// クエストブーストリストを退避
				receivedQuestBoostList = list;

				// ランキング情報取得指示
				RequestHelper.GetParsedQuestRankingListVer2(this, new List<long> { UniqueComponent<GameValue>.Instance.MyQuestRankingScore.QuestRankingId });
			}
		}

		// ランキング情報取得完了
		public void OnGetParsedQuestRankingList(List<ParsedQuestRanking> list)
		{
			if (list.Count == 0)
			{
				questBoostList = new List<ParsedQuestBoost>();
				return;
			}

			// A ranking that QuestUpdater reports as not open gets an empty list, which hides the
			// boost.
			if (QuestUpdater.Instance != null && QuestUpdater.Instance.IsOpendRankingQuest(list[0]) == false)
			{
				questBoostList = new List<ParsedQuestBoost>();
				return;
			}

			// クエストカテゴリIDを取得
			var questCategoryId = list[0].QuestCategoryId;
			var now = UniqueComponent<GameValue>.Instance.Now.DateTimeNow;

			// インスタンスに退避しているクエストブーストリストから抽出（ソートは開始日の昇順）
			questBoostList = receivedQuestBoostList
				.Where(x => x.QuestCategoryId == questCategoryId)
				.Where(x => x.EndDateAsDateTime > now)
				.OrderBy(x => x.StartDate)
				.ToList();
		}

		// ブースト対象を追加
		public void AddBoostTarget(GameObject target)
		{
			if (!boostTargetList.Contains(target))
			{
				boostTargetList.Add(target);
			}

			// The newly added object becomes the target even if it was already registered.
			setBoostTarget(target);
		}

		// ブースト対象を削除
		public void RemoveBoostTarget(GameObject target)
		{
			// Removing any entry, even one that is not the current target, moves the target back
			// to the first remaining entry.
			boostTargetList.Remove(target);

			if (boostTargetList.Count > 0)
			{
				setBoostTarget(boostTargetList[0]);
			}
			else
			{
				setBoostTarget(null);
			}
		}

		// ブースト対象を指定する
		private void setBoostTarget(GameObject target)
		{
			boostTargetObject = target;
			// The effect follows the nearest UIPanel above the target and that panel's anchor
			// camera.
			boostTargetPanel = target == null ? null : NGUITools.FindInParents<UIPanel>(target);
			boostTargetCamera = boostTargetPanel == null ? null : boostTargetPanel.anchorCamera;

			// ブースト対象と同じ大きさにしておく％パーティクルのサイズには依存する（オブジェクトの大きさは意味ない）
			uiParent.transform.localScale = boostTargetObject == null ? new Vector3(1f, 1f) : boostTargetObject.transform.localScale;

			// ポジションとかクリッピングとか整合性をとっておく
			if (boostTargetPanel != null)
			{
				// Copying the target panel's position and clip settings clips the boost UI the
				// same way as the target, such as inside a scroll view.
				uiPanel.transform.position = boostTargetPanel.transform.position;
				uiPanel.clipping = boostTargetPanel.clipping;
				uiPanel.clipOffset = boostTargetPanel.clipOffset;
				uiPanel.clipSoftness = boostTargetPanel.clipSoftness;
				uiPanel.baseClipRegion = boostTargetPanel.baseClipRegion;
			}
			else if (isInitialized)
			{
				uiPanel.transform.position = defaultPanelPosition;
				uiPanel.clipping = defaultClipping;
				uiPanel.clipOffset = defaultClipOffset;
				uiPanel.clipSoftness = defaultClipSoftness;
				uiPanel.baseClipRegion = defaultBaseClipRegion;
			}

			// カメラビューポートを調整
			if (boostTargetPanel != null && boostTargetCamera != null && boostTargetPanel.clipping != UIDrawCall.Clipping.None)
			{
				// corners[1] is used as the top-left and corners[3] as the bottom-right corner. On
				// a 1000x800 screen, top-left (100,600) and bottom-right (500,200) give the rect
				// (0.1, 0.25, 0.4, 0.5).
				var corners = boostTargetPanel.worldCorners;
				var screenPos1 = boostTargetCamera.WorldToScreenPoint(corners[1]);
				var screenPos2 = boostTargetCamera.WorldToScreenPoint(corners[3]);
				var rect = new Rect(screenPos1.x / Screen.width, screenPos2.y / Screen.height, (screenPos2.x - screenPos1.x) / Screen.width, (screenPos1.y - screenPos2.y) / Screen.height);
				// Only the viewport shrinks; the orthographic size stays at the default.
				var size = defaultFullSize;

				setCameraViewport(rect, size);
			}
			else if (isInitialized)
			{
				setCameraViewport(defaultViewportRect, defaultFullSize);
			}
		}

		// ブースト処理
		private void updateBoost()
		{
			// オブジェクトがなくなっていたら閉じる
			if (boostTargetObject == null)
			{
				// A destroyed or missing target hides the boost at once, including the particle
				// object.
				setBoostActivate(false, true);
				return;
			}

			if (curBoost != null)
			{
				var now = UniqueComponent<GameValue>.Instance.Now.DateTimeNow;

				// ブースト効果の期間終了
				if (curBoost.EndDateAsDateTime <= now)
				{
					// getNextBoost already removed the expired boost from the list, so it cannot
					// be returned again.
					curBoost = getNextBoost();
				}

				if (curBoost != null)
				{
					// 位置を合わせておく
					setBoostActivate(true);
					// Re-syncing every frame keeps the effect on a target that moves or scrolls.
					setBoostTarget(boostTargetObject);
					updateBoostInfo();
				}
				else
				{
					// ブースト効果はもう無い
					setBoostActivate(false);
				}
			}
			else
			{
				// ブースト効果の期間があるなら有効化
				curBoost = getNextBoost();

				if (curBoost != null)
				{
					// エフェクト生成
					if (boostEffect == null)
					{
						// The effect is created once, on the first active boost, and reused
						// afterwards.
						var go = Instantiate(refBoostEffect) as GameObject;
						go.transform.SetParent(effectParent.transform, false);
						NGUITools.SetLayer(go.gameObject, effectParent.layer);
						boostEffect = go.GetComponentInChildren<ParticleSystem>();
					}

					setBoostActivate(true);
					updateBoostInfo();
				}
			}
		}
		// ブーストの有効・無効を切り替え
		private void setBoostActivate(bool enable, bool fastDisable = false)
		{
			// セットされてなかったら何もしない
			if (uiParent == null)
			{
				return;
			}

			// 既にそういう状態になってたら何もしない
			if (uiParent.activeSelf == enable)
			{
				return;
			}

			// 無効
			if (uiParent.activeSelf)
			{
				uiParent.SetActive(false);

				// エフェクトも止める
				if (boostEffect != null)
				{
					boostEffect.Stop();

					// Without fastDisable, Stop only halts emission, so particles already on
					// screen can finish.
					if (fastDisable)
					{
						boostEffect.gameObject.SetActive(false);
					}
				}
			}
			// 有効
			else
			{
				uiParent.SetActive(true);

				// エフェクトも再生
				if (boostEffect != null)
				{
					if (!boostEffect.gameObject.activeSelf)
					{
						boostEffect.gameObject.SetActive(true);
					}

					boostEffect.Play();
				}
			}
		}

		// カメラビューポートを調整
		private void setCameraViewport(Rect rect, float size)
		{
			// 調整できないなら何もしない
			if (rect.width <= 0 || rect.height <= 0)
			{
				return;
			}
			else
			{
				// 調整
				if (rect != effectCamera.rect)
				{
					effectCamera.rect = rect;
				}

				if (effectCamera.orthographicSize != size)
				{
					effectCamera.orthographicSize = size;
				}
			}
		}

		// ブースト情報を更新
		private void updateBoostInfo()
		{
			if (curBoost == null || boostTargetObject == null)
			{
				return;
			}

			boostEffectLabel.text = MenuHelper.GetBoostEffectMessage((QuestBoost.BoostType)curBoost.BoostType);
			limitLabel.text = MenuHelper.GetEventTimeLimit(curBoost.EndDateAsDateTime, "Label_Quest_Ranking_TimeLimit", "Label_Quest_Ranking_Event_Finished");

			// The particle is placed through screen space into the effect camera's world space,
			// and the labels through viewport space into the UI camera's world.
			if (boostTargetCamera != null)
			{
				var pos = boostTargetObject.transform.position;
				pos = boostTargetCamera.WorldToScreenPoint(pos);
				pos = effectCamera.ScreenToWorldPoint(pos);

				boostEffect.gameObject.transform.position = pos;

				pos = boostTargetObject.transform.position;
				pos = boostTargetCamera.WorldToViewportPoint(pos);
				pos = uiCamera.ViewportToWorldPoint(pos);

				uiParent.transform.position = pos;
			}
		}

		// 次に表示するブーストを取得する
		private ParsedQuestBoost getNextBoost()
		{
			// Null means the boost responses have not arrived yet.
			if (questBoostList == null)
			{
				return null;
			}

			var now = UniqueComponent<GameValue>.Instance.Now.DateTimeNow;

			for (int i = 0; i < questBoostList.Count; i++)
			{
				var item = questBoostList[i];

				// Example: at 10:30 a boost running 09:00 to 11:00 is removed and returned, while
				// one starting at 11:00 stays for a later call.
				if (item.StartDateAsDateTime <= now && item.EndDateAsDateTime > now)
				{
					questBoostList.RemoveAt(i);
					return item;
				}
			}

			return null;
		}

		void Awake()
		{
			// Kept as a static instance so other objects can reach this manager; cleared in
			// OnDestroy.
			Instance = GetComponent<UIQuestRankingBoostManager>();
		}

		void OnDestroy()
		{
			Instance = null;
		}
	}
}
