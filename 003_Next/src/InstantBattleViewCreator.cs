/*
 * Queues short-lived battle views built from a prefab and shows them one at a time.
 * CreateInstantView first lets RejectUnrelativedDrawer drop queued views judged unrelated to the
 * new parameter. It then instantiates the prefab as a child, initializes its InstantViewBase,
 * appends it to listDrawer, and enables it only when it is the sole entry. Each view counts its
 * time down in Update and disables itself at zero. Its OnDisable event is wired to DrawNext, which
 * removes the head of the list and enables the next entry, so the head of listDrawer is the view
 * being shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Bellero;

namespace Next
{
	/// <summary>
	/// T is used only as the type of the static Instance; P is the parameter type each view is
	/// initialized from.
	/// </summary>
	public class InstantBattleViewCreator<T,P> : MonoBehaviour
		where P : InstantViewParameterBase
	{
		/// <summary>
		/// 盤面で使用しているViewインスタンス内で、最大の奥行きレイヤー数
		/// </summary>
		protected virtual int highestDepthInInstance { get { return 5; } }

		protected int lastRegistNodeNum = 0;

		public static T Instance { get; protected set; }

		/// <summary>
		/// 処理予約の一覧
		/// </summary>
		protected List<InstantViewBase> listDrawer = new List<InstantViewBase>();
		/// <summary>
		/// Viewを生成しているかを取得
		/// </summary>
		protected bool isEnableView = true;

		/// <summary>
		/// 処理中のパネルの奥行きのベース値
		/// </summary>
		public int LastDepth { get; set; }

		[SerializeField]
		/// <summary>
		/// 生成するViewのPrefab
		/// </summary>
		public GameObject PrefabInstantBattleView;

		//============================================================
		// インスタント関連処理
		//============================================================

		/// <summary>
		/// 生成時
		/// </summary>
		private void Awake() { }

		/// <summary>
		/// 開始時
		/// </summary>
		private void Start() { }

		/// <summary>
		/// 更新時
		/// </summary>
		void Update()
		{
			if ( !BattleOptionSetting.IsBattleScene )
			{
				return;
			}
			UpdateObserveViewData();
		}

		/// <summary>
		/// 有効化時の処理
		/// </summary>
		void OnEnable()
		{
			// Iterates a copy because Disable raises OnDisable, which runs DrawNext and removes
			// from listDrawer. Every view whose timer is not running is disabled, including queued
			// ones never enabled, since their time is still 0.
			foreach ( var iter in listDrawer.ToArray() )
			{
				if ( iter.IsExist )
				{
					continue;
				}
				iter.Disable();
			}
		}

		/// <summary>
		/// 毎フレームViewを参照する必要のある処理
		/// </summary>
		protected virtual void UpdateObserveViewData()
		{
		}

		//============================================================
		// インスタント関連処理
		//============================================================

		/// <summary>
		/// 渡されたデータに基づいてインスタントView追加
		/// </summary>
		protected virtual void AddInstantView( P Param )
		{
			GameObject instance = InstantiateAsChild( transform );
			var createInstant = instance.RequireComponent<InstantViewBase>();
			InitializeInstantView( createInstant, Param );

			// The view was just added, so a count of 1 means nothing else is queued and it is
			// shown at once; otherwise it waits for DrawNext.
			if ( listDrawer.Count == 1 )
			{
				createInstant.Enable();
			}
		}

		/// <summary>
		/// Viewインスタンスの作成
		/// </summary>
		public void CreateInstantView( P Param )
		{
			if ( !isEnableView )
			{
				return; // Viewを生成しない設定ならなにもしない
			}

			// Unrelated queued views are dropped before adding, which lets AddInstantView see a
			// count of 1 and show the new view at once.
			RejectUnrelativedDrawer( Param );
			AddInstantView( Param );
		}

		/// <summary>
		/// インスタントViewの描画
		/// </summary>
		protected void DrawNext()
		{
			if ( listDrawer.Count == 0 )
				return;

			// DrawNext expects the view being disabled to be at index 0. Unsubscribing first keeps
			// Disable from calling back into DrawNext; a view already disabled returns early from
			// Disable anyway.
			var enabled = listDrawer[ 0 ];
			enabled.OnDisable -= DrawNext;
			enabled.Disable();
			listDrawer.Remove( enabled );

			if ( listDrawer.Count != 0 )
			{
				listDrawer[ 0 ].Enable();
			}
		}

		protected void RejectUnrelativedDrawer( P Param )
		{
			// 生成中のものが無ければ何もしない
			if ( listDrawer.Count == 0 )
			{
				return;
			}

			bool isNeedToClear = false;
			List<int> rejectDrawerIndexes = new List<int>();
			int forCount = 0;
			foreach ( var iter in listDrawer )
			{
				// 渡された情報と指定の情報のTypeが違うか
				// View生成の必要がないならリストから除外する
				if( !iter.IsEquarlGroup( Param ) || iter.IsDefaultGroup() )
				{
					rejectDrawerIndexes.Add( forCount );
					isNeedToClear = true;
				}
				++forCount;
			}

			// 不要な奴は削除
			if ( isNeedToClear )
			{
				// The array copy is indexed because Disable can reach DrawNext, which removes
				// entries from listDrawer; afterwards the list is emptied in full, including
				// entries that were not rejected.
				var rejectDrawers = listDrawer.ToArray();
				foreach ( var iter in rejectDrawerIndexes )
				{
					rejectDrawers[ iter ].Disable();
				}
				listDrawer.Clear();
			}
		}

		/// <summary>
		/// 渡されたTransformを親としてインスタンスを生成する
		/// </summary>
		/// <param name="SetTrans">親のTransform</param>
		/// <returns>生成されたインスタント済みインスタンス</returns>
		public GameObject InstantiateAsChild( Transform SetTrans )
		{
			GameObject instance = Instantiate( PrefabInstantBattleView ) as GameObject;
			// The parent is always this creator; SetTrans only supplies the world position.
			instance.transform.parent = this.transform;
			instance.transform.position = SetTrans.position;
			instance.transform.localScale = Vector3.one;
			// Every child in the hierarchy gets the creator's layer, not only the root.
			SetLayerRecursively( instance, gameObject.layer );
			return instance;
		}

		/// <summary>
		/// 再帰的なレイヤー設定
		/// </summary>
		/// <param name="Instance">設定対象のインスタンス</param>
		/// <param name="SetLayer">設定するレイヤー</param>
		public void SetLayerRecursively( GameObject Instance, int SetLayer )
		{
			Instance.layer = SetLayer;
			foreach ( Transform child in Instance.transform )
			{
				SetLayerRecursively( child.gameObject, SetLayer );
			}
		}

		/// <summary>
		/// Viewを生成するか設定する
		/// </summary>
		/// <param name="Enable">真偽値</param>
		public void SetEnableView( bool Enable )
		{
			isEnableView = Enable;
		}

		protected void InitializeInstantView( InstantViewBase View, P Param )
		{
			View.Initialize( Param );
			// Wiring DrawNext here is what advances the queue when this view is disabled.
			View.OnDisable += DrawNext;
			listDrawer.Add( View );
		}

		/// <summary>
		/// 最新のインスタントオブジェクトの奥行きを取得する
		/// </summary>
		protected virtual int GetNextObjectDepth()
		{
			// Depth restarts when nothing is queued. With highestDepthInInstance 5, an empty list
			// gives 5, the next call with one queued view gives 10, then 15.
			if ( listDrawer.Count == 0 )
			{
				LastDepth = 0;
			}
			LastDepth += highestDepthInInstance;

			return LastDepth;
		}

		public class InstantViewBase : MonoBehaviour
		{
			/// <summary>
			/// 特定の条件でビュータイプを分ける場合に使用する初期値
			/// </summary>
			protected static readonly int DefaultGroupId = 0;
			/// <summary>
			/// Viewを生成する際のデータ
			/// </summary>
			protected P param;
			/// <summary>
			/// イベント時の瞬間に生成するオブジェクト
			/// </summary>
			protected GameObject instance;
			/// <summary>
			/// 経過時間
			/// </summary>
			protected float time;
			/// <summary>
			/// 存在時間
			/// </summary>
			protected float existTime;
			/// <summary>
			/// Disableになったか
			/// </summary>
			protected bool isDisabled;

			/// <summary>
			/// 自分が描画(Enable)されたら呼ばれます
			/// </summary>
			public Action OnEnable;
			/// <summary>
			/// 自分がもう使われない、と判断されたら呼ばれます(OnEnableと同じフレームではUnityが消してくれないので時間を置いて消してください)
			/// </summary>
			public Action OnDisable;

			/// <summary>
			/// 初期化処理
			/// </summary>
			/// <param name="Param">初期化するにあたり参照すべき情報</param>
			public virtual void Initialize( P Param )
			{
				// time stays 0 here, so IsExist is false until Enable copies existTime into it.
				param = Param;
				instance = gameObject;
				existTime = Param.Time;
				OnEnable += Param.OnEnable;
				OnDisable += Param.OnDisable;
			}

			/// <summary>
			/// 更新時
			/// </summary>
			void Update()
			{
				if ( !IsExist )
				{
					return;
				}

				float masterTimeScale = Time.timeScale;
				if ( TimeCtrl.Instance != null )
					masterTimeScale = TimeCtrl.Instance.MasterTimeScale;

				// The scale is TimeCtrl's MasterTimeScale when present, else Time.timeScale; with
				// existTime 2 and scale 0.5 the view lasts 4 seconds.
				time -= Time.deltaTime * masterTimeScale;
				if ( !IsExist )
				{
					Disable();
				}
			}

			public void Enable()
			{
				// Enable on a running view does nothing, so its timer is not restarted.
				if ( IsExist )
					return;

				time = existTime;
				if( OnEnable != null )
				{
					OnEnable();
				}

				//アニメーション再生
				var tween = instance.GetComponent<UiTweenContainer>();
				if ( tween != null )
				{
					tween.SetEnable( true );
					tween.ResetToBeginning();
					tween.PlayForward();
				}
			}

			public void Disable()
			{
				// isDisabled makes Disable run once per view, which also keeps DrawNext from
				// advancing the queue twice for it.
				if ( isDisabled )
				{
					return;
				}
				isDisabled = true;

				if ( OnDisable != null )
				{
					OnDisable();
				}
				time = 0f;

				var tween = instance.GetComponent<UiTweenContainer>();
				if ( tween != null )
				{
					// The object is destroyed only when the reversed tween finishes; a view
					// without UiTweenContainer is not destroyed here.
					tween.AddOnFinishedEvent( Dispose );
					tween.PlayReverse();
				}
			}

			/// <summary>
			/// 削除
			/// </summary>
			protected void Dispose()
			{
				Destroy( instance );
			}

			/// <summary>
			/// 存在しているかを返す
			/// </summary>
			public bool IsExist { get { return time > 0.0f; } }

			/// <summary>
			/// 演出をくっつける演出か同一かを判断する
			/// </summary>
			public virtual bool IsEquarlGroup( P CompareParam )
			{
				// The base grouping treats every parameter as one group; subclasses override it to
				// separate groups.
				return true;
			}

			/// <summary>
			/// 引き数を使わない場合のViewのグループ化
			/// </summary>
			public virtual bool IsDefaultGroup()
			{
				return true;
			}

			public P Param
			{
				get { return param; }
			}
		}
	}
}
