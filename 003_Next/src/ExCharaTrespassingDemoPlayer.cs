/*
 * Plays the cut-in demo for an EX character intrusion in a battle scene. Initialize starts one
 * coroutine. It first requests the character form and arena quest master lists, checking each
 * frame until the listener callbacks set their received flags. It then loads the rival's
 * whole-body texture and alpha mask into the cut-in materials, shows the demo root, starts the BGM
 * and SE, and moves NowPhase from Loading through Typography and VsDemo to End on fixed waits.
 * OnSkip is honoured only from VsDemo on; it sets IsSkip and stops the sounds, and the coroutine
 * still runs to End.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Network;
using Model.Master;
using Bellero;

namespace Next
{
	/// <summary>
	/// EXキャラ強襲のデモ再生用クラス
	/// </summary>
	public class ExCharaTrespassingDemoPlayer : MonoBehaviour,
												 IGetParsedCharacterFormListListener,
												 IGetParsedArenaQuestListListener
	{
		/// <summary>
		/// Demo progress, advanced in order by UpdateArenaBattleDemoPhase; OnSkip reads it to
		/// refuse skipping before VsDemo.
		/// </summary>
		public enum Phase
		{
			Loading,
			Typography,
			VsDemo,
			End,
		}

		public Phase NowPhase { get; private set; }

		//オブジェクト及びマテリアル
		public GameObject RefExCharaDemo = null;
		public MeshRenderer RefRivalCharaCutinMesh = null;
		private Material refRivalCharaCutinMaterial = null;
		public MeshRenderer RefRivalShadowCutinMesh = null;
		public ParticleSystem RefRivalShadowEffect = null;
		private Material refShadowCharaCutinMaterial = null;
		public UiTweenContainer RefTypographyTween = null;

		//デモ内容詳細用の時間設定
		public float VsDemoMainPlayDuration = 5.0f;
		public float TypographyStartDelay = 1.0f;

		//通信関係
		private bool isReceivedCharacterFormList = false;
		private List<ParsedCharacterForm> listCharacterForm = null;
		private bool isReceivedArenaQuestList = false;
		private List<ParsedArenaQuest> listArenaQuest = null;

		public bool IsSkip { get; private set; }

		//==============================================================================
		// Instantiate管理
		//==============================================================================
		/// <summary>
		/// Awake
		/// </summary>
		private void Awake()
		{
			// Outside a battle scene nothing is set here, so NowPhase and IsSkip keep their
			// defaults (Loading, false).
			if ( !BattleOptionSetting.IsBattleScene )
			{
				return;
			}

			// Clears the shared battle view flag IsEnableInitializeStart before the demo runs.
			BattleViewData.Instance.IsEnableInitializeStart = false;
			NowPhase = Phase.Loading;
			IsSkip = false;
		}

		/// <summary>
		/// オブジェクト破棄
		/// </summary>
		private void OnDestroy()
		{
			Destroy(refRivalCharaCutinMaterial);
			Destroy(refShadowCharaCutinMaterial);
		}

		//==============================================================================
		// 初期化・演出進行関係
		//==============================================================================
		/// <summary>
		/// 初期化
		/// </summary>
		public void Initialize()
		{
			StartCoroutine( UpdateArenaBattleDemoPhase() );
		}

		/// <summary>
		/// EXキャラデモの読み込み終了コールバック
		/// </summary>
		public void OnLoadFinish()
		{
			// Hides the demo root after loading; UpdateArenaBattleDemoPhase activates it again
			// once the cut-in textures are in place.
			RefExCharaDemo.SetActive( false );
		}

		/// <summary>
		/// 強制終了
		/// </summary>
		public void OnSkip()
		{
			// Skipping is ignored while loading and during typography, so a skip cannot cut the
			// intro before VsDemo begins.
			if ( NowPhase != Phase.VsDemo && NowPhase != Phase.End )
			{
				return;
			}

			IsSkip = true;
			//BGMを止める
			Sound.StopBGM( "BGM_Battle_Start", BRASALIO.Sound.Manager.FadeTimeType.Short );
			//SEを止める
			Sound.StopSE( "SE_UI_ArenaVS_ExChara", BRASALIO.Sound.Manager.FadeTimeType.Short );
		}

		/// <summary>
		/// アリーナ闘技場チュートリアル時の演出進行
		/// </summary>
		private IEnumerator UpdateArenaBattleDemoPhase()
		{
			// ====== 双方の名前を含めたマスターデータを取得する ======
			yield return StartCoroutine( LoadArenaBattleReadyMaster() );

			// カットイン及びシャドウキャラのテクスチャ差し替え
			yield return StartCoroutine( InitializeArenaCutinMaterial() );

			RefExCharaDemo.SetActive( true );

			NowPhase = Phase.Typography;
			//覚醒演出の開始
			Sound.PlayBGM( "BGM_Battle_Start", 1.0f, 1.0f );
			Sound.PlaySE( "SE_UI_ArenaVS_ExChara", null, 0.0f, 1.0f, 1.0f );

			// With the default values the timeline after the sounds start is 1.0 s to the
			// typography, 0.5 s more to VsDemo, then 5.0 s to End, 6.5 s in total.
			yield return new WaitForSeconds( TypographyStartDelay );

			InitializeTypography();

			yield return new WaitForSeconds( 0.5f );

			//覚醒演出の中身
			NowPhase = Phase.VsDemo;

			//終点（演出上の再生時間分待つ）
			yield return new WaitForSeconds( VsDemoMainPlayDuration );
			NowPhase = Phase.End;
		}

		/// <summary>
		/// EXキャラカットイン演出用のマテリアルを初期化する
		/// </summary>
		private IEnumerator InitializeArenaCutinMaterial()
		{
			// Both cut-ins use the same icon id: the rival mesh gets the body texture and the
			// mask, the shadow mesh only the mask.
			string iconImageId = GetExCharaIconImageId();

			//アリーナ闘技場チュートリアル時のテクスチャ
			yield return StartCoroutine( LoadCutinTexture( RefRivalCharaCutinMesh, refRivalCharaCutinMaterial, iconImageId, false ) );
			yield return StartCoroutine( LoadCutinTexture( RefRivalShadowCutinMesh, refShadowCharaCutinMaterial, iconImageId, true ) );

			// Runs after both loads, so the shadow particles take the material that already holds
			// the mask texture.
			RefRivalShadowEffect.GetComponent<ParticleSystemRenderer>().material =
				RefRivalShadowCutinMesh.material;
		}

		/// <summary>
		/// タイポグラフィの初期化
		/// </summary>
		private void InitializeTypography()
		{
			RefTypographyTween.gameObject.SetActive( true );
			// Resetting before PlayForward replays the tween from its start even if it ran before.
			RefTypographyTween.ResetToBeginning();
			RefTypographyTween.PlayForward();
		}

		/// <summary>
		/// デモIDから相手のEXキャラIDを取得し、そのIDを使ってアイコン演出用のテクスチャIDを取得する
		/// </summary>
		private string GetExCharaIconImageId()
		{
			//アリーナ闘技場チュートリアル時のテクスチャ
			long questId = UniqueComponent<gv>.Instance.EncountInfo.Id;
			// Searches the list filled by LoadArenaBattleReadyMaster for the current encounter Id,
			// so this must run after that coroutine. ThumbnailImageList is comma-separated; for
			// "x,y" the first entry "x" is returned.
			ParsedArenaQuest parsedArenaQuest = listArenaQuest.Find(quest => quest.Id == questId);
			//インデックス0に相手EXキャラがいる
			return parsedArenaQuest.ThumbnailImageList.Split(',')[0];
		}

		/// <summary>
		/// EXキャラのテクスチャを読み込んでMaterialにセットする
		/// </summary>
		private IEnumerator LoadCutinTexture( MeshRenderer CutinRenderer, Material CutinMaterial, string IconImageId, bool UpdateAlphaMaskOnly )
		{
			// When no material is passed, a copy of the renderer's current material is made and
			// used for the rest of this call.
			if (CutinMaterial == null)
			{
				CutinMaterial = Instantiate(CutinRenderer.material);
			}
			CutinRenderer.material = CutinMaterial;

			bool isLoaded = false;
			string fileName = string.Empty;
			// The mask-only path skips the body texture and loads just the alpha mask.
			if ( !UpdateAlphaMaskOnly )
			{
				fileName = TextureLoader.GetAssetPath( IconImageId, TextureLoader.IllustCategory.CharaWholeBody );
				TextureLoader.LoadAsset( fileName ).Then( texture =>
				{
					CutinMaterial.mainTexture = texture;
					isLoaded = true;
				} )
				.Catch( e =>
				{
					BattleStartup.OnError( e );
				} );
				// Yields each frame until the Then callback of the load sets the flag.
				while( !isLoaded )
				{
					yield return null;
				}
			}

			// The flag is reset so the second wait tracks the mask load only.
			isLoaded = false;
			fileName = TextureLoader.GetAssetAlphaMaskPath( IconImageId, TextureLoader.IllustCategory.CharaWholeBody );
			TextureLoader.LoadAsset( fileName ).Then( texture =>
			{
				CutinMaterial.SetTexture( "_MaskTex", texture );
				isLoaded = true;
			} )
			.Catch( e =>
			{
				BattleStartup.OnError( e );
			} );
			while( !isLoaded )
			{
				yield return null;
			}

			yield break;
		}

		/// <summary>
		/// 対戦準備マスタデータの取得
		/// </summary>
		private IEnumerator LoadArenaBattleReadyMaster()
		{
			//1.自分および相手の名前が含まれたマスターデータの取得
			RequestHelper.GetParsedCharacterFormList( this, null );
			// The two requests run one after the other; the second is sent only after
			// OnGetParsedCharacterFormList has set its flag.
			while ( !isReceivedCharacterFormList )
			{
				yield return null;
			}
			//2.アリーナ闘技場チュートリアル時のテクスチャ読み込みのためのデータ
			RequestHelper.GetParsedArenaQuestList( this, null );
			while ( !isReceivedArenaQuestList )
			{
				yield return null;
			}
		}

		/// <summary>
		/// フォーム一覧のコールバック
		/// </summary>
		public void OnGetParsedCharacterFormList( List<ParsedCharacterForm> list )
		{
			// The list is stored before the flag is raised, so it is in place when the waiting
			// coroutine resumes.
			listCharacterForm = list;
			isReceivedCharacterFormList = true;
		}

		/// <summary>
		/// アリーナクエスト一覧のコールバック
		/// </summary>
		public void OnGetParsedArenaQuestList( List<ParsedArenaQuest> list )
		{
			listArenaQuest = list;
			isReceivedArenaQuestList = true;
		}
	}
}
