/*
 * Guides the player through the character top screen's equipment tutorial in stages chosen by the
 * static statCharaTopTutorial. A value of 0 runs the first stage and leaves it at 1, a value of 2
 * runs the last stage and calls Done, and any other value runs no stage. Each run builds a
 * navigator character, a pointer and an enclosure, then loads a script into a Jint engine whose
 * Message calls drive the navigator's lines, and waits for the scripted talk to yield. Each guided
 * step focuses a target, points at it and waits for a callback set on that target.
 */
using Bellero;
using UnityEngine;

namespace Next.Tutorial {
	/// <summary>
	/// character top
	/// </summary>
	public sealed class CharaTopTutorial : OptionalTutorial {
		/*///////////////////////////////
		// SerializeField 
		///////////////////////////////*/
		/// <summary>
		/// script.
		/// </summary>
		[SerializeField]
		private TextAsset mainScript;

		/// <summary>
		/// Script run when statCharaTopTutorial is 2; mainScript is the one run for 0.
		/// </summary>
		[SerializeField]
		private TextAsset mainScript2;

		/// <summary>
		/// navi character.
		/// </summary>
		[SerializeField]
		private GameObject refNaviChara;

		/// <summary>
		/// guide dialogue.
		/// </summary>
		/// <remarks>
		/// スクリプトからDialogueClone2を取得して該当dialogueをrefNaviCharaからはずしている為、イベントプレファブから取得する.
		/// </remarks>
		[SerializeField]
		private UIGuideDialogue originaDialogue;

		/// <summary>
		/// RootMiddle.
		/// </summary>
		/// <remarks>
		/// Refと名づけているが、イベント実行時に作成する為、refNaviCharaは特に参照しない.
		/// </remarks>
		[SerializeField]
		private GameObject refRootMiddle;

		/// <summary>
		/// charaTopTutorial target equip thumbnail.
		/// </summary>
		[SerializeField]
		private ThumbnailItemCtrl targetEquipThumbnail;

		/// <summary>
		/// equipment manager.
		/// </summary>
		[SerializeField]
		private EquipmentManager mgr;

		/// <summary>
		/// progress state.
		/// </summary>
		public static int statCharaTopTutorial = 0;

		/// <summary>
		/// is done.
		/// </summary>
		public static bool _IsDone = false;





		/*///////////////////////////////
		// method
		///////////////////////////////*/
		/// <summary>
		/// Start.
		/// </summary>
		private void Start() {
			if ( !_IsDone && IntroductionTutorial.IsFinished ){ // このチュートリアルを終えているかどうか
				Run();

			} else {
				//安全のため、チュートリアル機能OFF
				this.enabled = false;
				this.gameObject.SetActive(false);
				// Skipping still sets this flag, the same as Done does.
				OrganizeDataHolder._IsStartedCharaTopTutorial = true;
			}
		}

		/// <summary>
		/// Done.
		/// </summary>
		private void Done() {
			this.enabled = false;
			this.gameObject.SetActive(false);
			OrganizeDataHolder._IsStartedCharaTopTutorial = true;
			_IsDone = true;
		}

		/// <summary>
		/// running.
		/// </summary>
		protected override System.Collections.IEnumerator Running() {
			/*--------------------------
			// フェッチ
			// 第一編成チュートリアル、ソート完了後
			--------------------------*/
			Model.Master.ParsedTutorial tutorial = null;
			bool? isFinished = null;

			Fetch(Topic).Then(result => {
				tutorial = result;
				isFinished = IsFinished(tutorial);
			});

			//待つ（?演算子使用箇所のnullチェック省略）.
			while (!isFinished.HasValue) {
				yield return null;
			}

			//バトル開始前から編成画面を開いていてチュートリアルが完了して
			//OrganizeDataHolder._IsStartedCharaTopTutorial = trueになっていない場合に対応
			if (statCharaTopTutorial == 0 && isFinished.Value) {
				// Only a fresh start at stage 0 ends here when the record is already read; stage 2
				// goes on regardless.
				Done();
				yield break;
			}

			//既読にする.
			if (statCharaTopTutorial == 0) {
				// The read flag is saved before anything is shown, and only at stage 0.
				bool waiting = true;

				OptionalTutorial.Finish(tutorial).Then(result => {
					waiting = false;
					return false;
				});

				//既読を待つ.
				while (waiting) {
					yield return null;
				}

			}


			TutorialSystem system = TutorialSystem.Instance;
			UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

			#region メガミさんをプレハブで作成して準備しておく
			// The navigator is created under refRootMiddle, then hidden and stopped, so nothing
			// shows until a stage reactivates it.
			GameObject go = PrefabFactory.create(refNaviChara, "TutorialNaviChara", refRootMiddle);

			TutorialNaviChara naviChara = go.GetComponent<TutorialNaviChara>();
			naviChara.CreateDialogueObject(originaDialogue);

			//スキップして出現してもいい様、非表示&停止.
			naviChara.CloseDialogue();
			naviChara.EndNavi();

			//位置調整.
			naviChara.transform.localPosition = new Vector3(0, 0, 0);

			//レイヤーを呼び出し元に.
			NGUITools.SetChildLayer(go.transform, refRootMiddle.layer);
			#endregion

			//ポインタをプレハブから準備しておく.
			UIPointer pointer = system.InstantiatePrefab<UIPointer>();
			// The sprite is turned once here; later Rotate calls turn the whole pointer on top of
			// this.
			pointer.Sprite.transform.eulerAngles = new Vector3(0f, 0f, -180f); // タップアイコンをつけているspriteを上下反転
			pointer.gameObject.SetActive(false);

			//囲みをプレハブから準備しておく.
			UIEnclosure enclosure = system.InstantiatePrefab<UIEnclosure>();
			enclosure.gameObject.SetActive(false);

			//True/Falseテキスト識別用スクリプトエンジン.
			var commandQueue = new Next.TheaterScript.Engine.CommandQueue();
			Next.TheaterScript.Commands.Yield yielder = null;

			var scripbelleRo = new Jint.JintEngine();
			// The first callback runs when the script yields and clears and hides the navigator;
			// the skip callback does nothing.
			yielder = Next.TheaterScript.Commands.Yield.Create(scripbelleRo, commandQueue,
				 //完了通知.
				() => {
					//クリア.
					naviChara.ClearMessage();

					//非表示&停止.
					naviChara.CloseDialogue();
					naviChara.EndNavi();
				},
				//skip通知.
				() => {
				});

			// The Message command starts the navigator speaking, and the navigator's IsDone serves
			// as its completion check.
			TheaterScript.Commands.Output.Register(scripbelleRo, commandQueue, "Message",
				 //表示が終わったかどうか.
				() => {
					return naviChara.IsDone;
				},
				//メッセージ表示.
				(string message) => {
					//メガミさんが喋る(表示の立ち上げ).
					naviChara.StartMessage(message);

					Debug.Log(message);
				});

			//スクリプト読ませてメッセージ予約.
			if (statCharaTopTutorial == 0) {
				//スクリプト(進行状況reset)
				scripbelleRo.Run(mainScript.text);
			}
			// Running a script only fills commandQueue; its messages play once a stage starts
			// CommandQueueUpdater.
			if (statCharaTopTutorial == 2) {
				//スクリプト(進行状況継続)
				scripbelleRo.Run(mainScript2.text);
			}

			//状況に合わせて処理分かれる.
			switch (statCharaTopTutorial) {
				// Any value other than 0 and 2, including the 1 left after the first stage, skips
				// every stage and ends without calling Done.
				default: break;

				//--------------------------
				// 1段目
				//--------------------------
				case 0:
					//ポップアップを開く.
					UITutorialPopup popup = system.OpenTutorialPopup(Topic);
					// The navigator only becomes visible once the popup has fully closed.
					popup.ClosedCompletely += () => {
						//ポップ消えたら表示.
						naviChara.gameObject.SetActive(true);
					};

					while (popup.IsOpen()) {
						yield return null;
					}

					//会話開始.
					yield return naviChara.StartNaviAndDialogue(true);

					//本処理開始.
					this.StartCoroutine(Next.TheaterScript.Engine.CommandQueueUpdater.Processing(commandQueue,
						 //display
						(Next.TheaterScript.Commands.ICommand command) => {
							// Each queued command runs as it is reached; the second callback plays
							// a sound effect per command.
							command.Execute();
						},
						//play se
						(Next.TheaterScript.Commands.ICommand command) => {
							////SE再生
							Sound.PlaySE("SE_UI_Menu_Fix2");
						}));

					//会話終了まで待つ.
					while (!yielder.IsYielded) {
						yield return null;
					}

					//メッセージボックスを開く
					UIMessageBox.Instance.Open(string.Empty
						, Localization.Get( "Label_Org_PlayerEquipTutorial" )
						, UIMessageBox.Kind.Ok);

					//完全に閉じるまで待つ.
					while (UIMessageBox.Instance.IsOpen()) {
						yield return null;
					}

					//マスターが用意できました、を表示しているときにScrollViewがリセットされる問題対策
					OrganizeDataHolder._IsStartedCharaTopTutorial = true;
					// bInTutorial stays true until the end event below clears it.
					OrganizeDataHolder.bInTutorial = true;

					//用意.
					UIWidget target = null;

					//マスク開始.
					system.StartFocus(targetEquipThumbnail.transform);

					// The same widget is used for both the enclosure and the pointer.
					target = targetEquipThumbnail.gameObject.GetComponent<UIWidget>();
					enclosure.gameObject.SetActive(true);
					enclosure.Enclose(target, 1.2f);

					//表示.
					pointer.gameObject.SetActive(true);
					pointer.transform.Rotate(0, 0, 90); //tutorialTapIconを左に90度回転
					pointer.Point(target);

					//タップモーション実装(ボタンを押せという誘導).
					pointer.TapMotion.enabled = true;

					//特定ボタンをタップされ時が完了基準なので、その処理を行い、終えるまで待つ.
					{
						bool waiting = true;

						// Assigned to the thumbnail's onTutorial below; invoking it ends the focus
						// mask and releases the wait loop.
						System.Action EndTutorialEvent = () => {
							OrganizeDataHolder.bInTutorial = false;
							system.EndFocus();
							waiting = false;
						};

						//チュートリアルタップ完了時のイベントに終了イベントを設定.
						targetEquipThumbnail.onTutorial = EndTutorialEvent;

						//終えるまで待つ.
						while (waiting) {
							yield return null;
						}
					}

					// After the tap, equipment sorting is set to Get, in ascending order, and the
					// filter is rebuilt.
					SortSettings.equipSortOrderBy = OrgSelectManager.eSortOrderBy.Get;

					// boolによるフィルタ指定を全て外して Chara と Assist をtrueに 上位3ビットは0体力以下/Maxエクリプスしか使われてない模様
					int filter = (int)(SortSettings.equipFilter & (OrgSelectManager.eFilterBy)7);
					SortSettings.equipFilter = (OrgSelectManager.eFilterBy)((int)OrgSelectManager.eFilterBy.Chara + (int)OrgSelectManager.eFilterBy.Assist + filter);

					SortSettings.isEquipAscending = true;

					//用意したものリセット.
					targetEquipThumbnail.onTutorial = null;

					//1段目終了.
					statCharaTopTutorial = 1;
				break;

				//--------------------------
				// 3段目
				//--------------------------
				case 2:
					//切り替えでとめた物を再開.
					naviChara.gameObject.SetActive(true);

					//会話開始.
					yield return naviChara.StartNaviAndDialogue(true);

					//本処理開始.
					this.StartCoroutine(Next.TheaterScript.Engine.CommandQueueUpdater.Processing(commandQueue,
						 //display
						(Next.TheaterScript.Commands.ICommand command) => {
							command.Execute();
						},
						//play se
						(Next.TheaterScript.Commands.ICommand command) => {
							////SE再生
							Sound.PlaySE("SE_UI_Menu_Fix2");
						}));

					//会話終了まで待つ.
					while (!yielder.IsYielded) {
						yield return null;
					}

					//用意.
					target = null;

					//マスク開始.
					system.StartFocus(mgr.btnRecommend.transform);

					// The recommend button is this stage's first tap target, and its callback is
					// held in mgr.onTutorial.
					target = mgr.btnRecommend.gameObject.GetComponent<UIWidget>();
					enclosure.gameObject.SetActive(true);
					enclosure.Enclose(target, 1.2f);

					//表示.
					pointer.gameObject.SetActive(true);
					pointer.Point(target);

					//タップモーション実装(ボタンを押せという誘導).
					pointer.TapMotion.enabled = true;

					//特定ボタンをタップされ時が完了基準なので、その処理を行い、終えるまで待つ.
					{
						bool waiting = true;

						System.Action EndTutorialEvent = () => {
							//マスク取る.
							system.EndFocus();
							waiting = false;
						};

						//チュートリアルタップ完了時のイベントに終了イベントを設定.
						mgr.onTutorial = EndTutorialEvent;

						//終えるまで待つ.
						while( waiting ){
							yield return null;
						}
					}

					//用意したものリセット.
					mgr.onTutorial = null;
					(Bellero.Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>()).enabled = false;

					// The Android back-button trigger stays off from here until the Yes tap
					// re-enables it. These zeros are the depth and layer given to the focus panel
					// at that point.
					int defaultDepth = 0;
					int defaultLayer = 0;


					//メガミさんの会話の繋ぎ部分(スキップできないので注意する).
					{
						//用意.
						target = null;


						// Looked up by name in the scene, so the Yes button must exist and be
						// active when this step is reached.
						GameObject yesbutton = GameObject.Find("YesButton");

						//マスク開始.
						system.StartFocus(yesbutton.transform);

						target = yesbutton.GetComponent<UIWidget>();
						enclosure.gameObject.SetActive(true);
						enclosure.Enclose(target, 1.2f);

						//表示.
						pointer.gameObject.SetActive(true);
						pointer.Point(target);

						//タップモーション実装(ボタンを押せという誘導).
						pointer.TapMotion.enabled = true;
						// Each run creates its own pointer, so at this stage only this turn adds
						// to the sprite's earlier one.
						pointer.transform.Rotate(0, 0, 180);


						//特定ボタンをタップされ時が完了基準なので、その処理を行い、終えるまで待つ.
						{
							bool waiting = true;
	
							System.Action EndTutorialEvent = () => {

								//囲みを非表示.
								enclosure.gameObject.SetActive(false);
								
								//表示を非表示.
								pointer.gameObject.SetActive(false);

								//影に隠れていたYesNo選択ウィンドウを表示状態に.
								GameObject ynMessageBox = GameObject.Find( "UIFocusPanel(Clone)" );

								// The focus panel's depth, and the layer of it and its children,
								// go back to 0 before EndFocus.
								var panels = ynMessageBox.transform.GetComponent<UIPanel>();
								panels.depth = defaultDepth;

								NGUITools.SetLayer(ynMessageBox, defaultLayer);
								NGUITools.SetChildLayer(ynMessageBox.transform, defaultLayer);

								//マスク取る.
								system.EndFocus();
								waiting = false;

								(Bellero.Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>()).enabled = true;
							};

							//チュートリアルタップ完了時のイベントに終了イベントを設定.
							mgr.onYesTutorial = EndTutorialEvent;

							//終えるまで待つ.
							while (waiting) {
								yield return null;
							}
						}
						
						//用意したものリセット.
						mgr.onYesTutorial = null;
					}


					//会話開始.
					yield return naviChara.StartNaviAndDialogue(true);

					//もとに戻る命令.
					yielder.Return();

					//会話が最後まで終わったことを演出側から教えてもらう.
					while (!yielder.IsYielded) {
						yield return null;
					}

					//本人か編成をしたら終了.
					UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;
					// _IsDone set here makes later instances skip in Start.
					Done();
				break;

			}


			yield break;
		}

		/*///////////////////////////////
		// property
		///////////////////////////////*/
		/// <summary>
		/// トピック.
		/// </summary>
		public override Constant.OptionalTutorial.Topic Topic {
			get { return Constant.OptionalTutorial.Topic.SelectPlayerEquipment; }
		}
	}
}
