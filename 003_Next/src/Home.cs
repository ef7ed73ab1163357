/*
 * Runs the home screen's startup and its hand-off to the town. Start launches two coroutines that
 * each wait until the user data has players, models and forms. One hooks the global menu's main
 * button. The other shows the final-tutorial notice when needed, loads information, connects
 * real-time data, and then turns on the player, unit and object-event parts one after another. The
 * main button puts a transition effect in Navigator.BeforeLoadingTask and puts the old task back
 * after the effect plays.
 */
using System.Collections;
using Bellero;
using Bellero.Yatagarasu;
using UnityEngine;

namespace Next
{
	public class Home : MonoBehaviour
	{
		[SerializeField] private GameObject effectUiTransitionCamera;
		[SerializeField] private GameObject gotoTown;
		[SerializeField] private GameObject homeIn;

		[SerializeField] private ChatLogViewer chatLogViewer;
		[SerializeField] private HomeInformation homeInformation;
		[SerializeField] private HomePlayerControl homePlayerControl;
		[SerializeField] private HomeUnitAllControl homeUnitAllControl;
		[SerializeField] private HomeObjectEvent homeObjectEvent;
		[SerializeField] private UILockedFeature lockButton;
		[SerializeField] private GameObject bannerObject;
		[SerializeField] private HomeEnter homeEnter;

		/// <summary>
		/// Static, and cleared in both Awake and OnDisable, so it never carries over from one home
		/// scene to the next.
		/// </summary>
		private static bool SoulListShowFlag;

		/// <summary>
		/// These public static flags are reset in Awake. OnDisable resets only GotoTownFlag, so
		/// CharacterPause and CharacterZoom keep their values after the scene is left.
		/// </summary>
		public static bool CharacterPause;
		public static bool GotoTownFlag;
		public static bool CharacterZoom;

		public class HomeSceneExitException : System.Exception
		{
			public HomeSceneExitException () : base ()
			{
			}
		}

		/// <summary>
		/// Becomes true once the player control is ready, but before the units have started, so it
		/// does not mean that all home parts are ready.
		/// </summary>
		public bool ReadyFlag { get; private set; }

		/// <summary>
		/// A one-shot guard. Nothing shown sets it back to true, so each Home instance handles the
		/// main button only once.
		/// </summary>
		bool mainButtonFlag = true;

		void OnDisable ()
		{
			SoulListShowFlag = false;
			GotoTownFlag = false;
		}

		void Awake ()
		{
			homeUnitAllControl.gameObject.SetActive (true);

			Town2.SetTownDetailModeFlag( false );
			Town2.SetSelectedPlayerId( 0L );

			SoulListShowFlag = false;
			CharacterPause = false;
			GotoTownFlag = false;
			CharacterZoom = false;
		}

		System.Nullable<bool> tmpFlag;
		/// <summary>
		/// Keeps the BeforeLoadingTask that was set when the main button was pressed, so
		/// effectGotoTownStart can restore it.
		/// </summary>
		Navigator.LoadingTask task;

		/// <summary>
		/// Returns false at the first missing or empty piece, whether gv, UserData, or any of the
		/// three lists. The boot coroutines poll it every frame until it returns true.
		/// </summary>
		bool checkUserData ()
		{
			if (UniqueComponent<gv>.Instance == null) {
				return false;
			}
			if (UniqueComponent<gv>.Instance.UserData == null) {
				return false;
			}
			if (UniqueComponent<gv>.Instance.UserData.PlayerList == null) {
				return false;
			}
			if (UniqueComponent<gv>.Instance.UserData.PlayerList.Count <= 0) {
				return false;
			}
			if (UniqueComponent<gv>.Instance.UserData.PlayerModelList == null) {
				return false;
			}
			if (UniqueComponent<gv>.Instance.UserData.PlayerModelList.Count <= 0) {
				return false;
			}
			if (UniqueComponent<gv>.Instance.UserData.CharacterFormList == null) {
				return false;
			}
			if (UniqueComponent<gv>.Instance.UserData.CharacterFormList.Count <= 0) {
				return false;
			}
			return true;
		}

		void Start ()
		{
			CharacterPause = false;

			// Both coroutines run side by side. Neither waits for the other.
			StartCoroutine (globalButtonBoot ());
			StartCoroutine (homeBoot ());

			// When arriving from Town, the home-in effect plays. The transition camera is left
			// active here, unlike in effectHomeInStart.
			if (Navigator.Requester.Equals("Town")) {
				effectUiTransitionCamera.SetActive (true);
				StartCoroutine (SceneChangeEffect.Start (homeIn, 0.0f, false));
			}
		}


		IEnumerator globalButtonBoot ()
		{
			while (!checkUserData()) {
				yield return null;
			}
			// The global menu may appear later than the user data, so it is waited for separately.
			while (UniqueComponent<UIGlobalMenu> .Instance == null) {
				yield return null;
			}

			UniqueComponent<UIGlobalMenu> .Instance.hideBackButton ();
			UniqueComponent<UIGlobalMenu> .Instance.setButtonBehavior (UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_MAIN_BUTTON, new UIGlobalMenu.globalMenuButtonCallBack (MainButtonCallBack));

			yield break;
		}

		IEnumerator homeBoot ()
		{
			while (!checkUserData()) {
				yield return null;
			}

			// During the final tutorial, startup pauses until the notice is closed.
			if (UniqueComponent<gv>.Instance.UserData.TutorialStatus == (long)UserInfo.TutorialStatusCode.FINAL_TUTORIAL)
			{
				bool wait = true;
				PopupNotice.Show(() =>
				                 {
					wait = false;
					return;
				});
				while(wait)
				{
					yield return null;
				}
			}

			// On the first run this may use preloaded information. Otherwise it calls
			// HomeEnter.Load.
			homeInformation.ShowInformation ();

			chatLogViewer.ClearPauseInitFlag ();

			while(!checkUserData()) {
				yield return null;
			}


			/* オンラインチャット受信用通信シーケンス開始 */
			Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.ShowDisconnectedMessageFlag(true);
			// Opens the real-time connection that receives online chat, with arguments 0L and 0f.
			Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.Connect( 0L, 0f );

			if (Singleton<RealTimeDirectMove, RealTimeDirectMove.Traits>.Instance != null) {
			}



			// The player control is activated only at this point, and startup blocks until it
			// reports ready.
			homePlayerControl.gameObject.SetActive (true);

			while (!homePlayerControl.ReadyFlag) {
				yield return null;
			}

			LocalData.data.PlayerID = UniqueComponent<gv> .Instance.UserData.UserId;

			ReadyFlag = true;

			bannerObject.SetActive (true);

			// Units start only after the banner is shown. Object events are enabled last, after
			// the units are ready.
			homeUnitAllControl.StartUnitAllControl ();
			while (!homeUnitAllControl.ReadyFlag) {
				yield return null;
			}

			homeObjectEvent.enabled = true;

			yield break;
		}

		public void MainButtonCallBack ()
		{
			// Repeated presses after the first one are ignored.
			if (!mainButtonFlag) 
			{
				return;
			}

			mainButtonFlag = false;

			// The old task is saved before it is replaced. After that, the global menu carries out
			// its normal main-button behavior.
			task = Navigator.BeforeLoadingTask;
			Navigator.BeforeLoadingTask = effectGotoTownStart;
			UniqueComponent<UIGlobalMenu> .Instance.mainButtonBehavior ();
		}

		/// <summary>
		/// The from and to arguments are not read. The method waits for the go-to-town effect to
		/// finish and then puts the saved task back, so later loads do not replay this effect.
		/// </summary>
		public IEnumerator effectGotoTownStart (string from, string to)
		{
			GotoTownFlag = true;
			effectUiTransitionCamera.SetActive (true);
			yield return StartCoroutine (SceneChangeEffect.Start (gotoTown, (0.0f), true));

			Navigator.BeforeLoadingTask = task;

			yield break;
		}

		/// <summary>
		/// Unlike the path in Start, this turns the transition camera off again once the effect
		/// finishes.
		/// </summary>
		public IEnumerator effectHomeInStart ()
		{
			effectUiTransitionCamera.SetActive (true);
			yield return StartCoroutine (SceneChangeEffect.Start (homeIn, (0.0f), false));
			effectUiTransitionCamera.SetActive (false);

			yield break;
		}

		public static bool GetSoulListShowFlag ()
		{
			return SoulListShowFlag;
		}

		public static void SetSoulListShowFlag (bool flag)
		{
			SoulListShowFlag = flag;
		}

		public bool GetChatLogShowFlag ()
		{
			return chatLogViewer.GetShowFlag ();
		}

		/// <summary>
		/// A plain flag that this class only stores and exposes for other code to read.
		/// </summary>
		private bool tap3DDisable;

		public void SetTap3DDisable (bool flag)
		{
			tap3DDisable = flag;
		}

		public bool GetTap3DDisable ()
		{
			return tap3DDisable;
		}
		
		/// <summary>実績Buttonクリック時のコールバック</summary>
		public void OnClick_AchievementButton()
		{
			Navigator.Navigate ("Achievement", null);
		}	
	}
}
