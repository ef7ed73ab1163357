/*
 * Shows the optional tutorial popup for either the special present or the skinship mode topic, and
 * records each topic's completion separately so the component is retired only after both are done.
 * Run(topic, onClose) calls onClose right away when everything is done or the introduction
 * tutorial is unfinished; otherwise it stores the topic and callback and hands off to the
 * inherited Run(). Running fetches the tutorial record and, if the server marks it finished, calls
 * the callback and marks the topic done. If not, it opens the popup, waits for it to close, waits
 * for the finish request, and then marks the topic done.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Bellero;

namespace Next.Tutorial
{
	public class SpecialPresentTutorial : OptionalTutorial {
		/// <summary>
		/// Starts as SpecialPresent; Run(topic, onClose) replaces it, and Topic returns whatever is
		/// stored here.
		/// </summary>
		private Constant.OptionalTutorial.Topic selectTopic = Constant.OptionalTutorial.Topic.SpecialPresent;

		//감사패 궁금해요, 스킨십모드 궁금해요 완료체크 하기
		//스킨십모드 특성상 2개의 기능이 들어있어서 완료체크 따로해서 관리해야함 (아래 벨류 2개를 통해)
		public static bool _IsDone;//upper index check , if all fanctions are done this value is true

		/// <summary>
		/// Set only by Done for its own topic; _IsDone turns true once this and _IsDoneSkinshipMode
		/// are both set.
		/// </summary>
		public static bool _IsDoneSpecialPresent;
		public static bool _IsDoneSkinshipMode;

		/// <summary>
		/// Stored by Run and invoked once the popup has fully closed, or directly when the fetched
		/// record is already finished.
		/// </summary>
		private System.Action onClosePopUp;

		private void Start() {
			if(_IsDone || !IntroductionTutorial.IsFinished) {
				this.enabled = false;
				this.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// チュートリアル開始
		/// </summary>
		public void Run(Constant.OptionalTutorial.Topic topic, System.Action onClose) {
			// The callback still runs on the skip path so the caller's flow continues without a
			// popup.
			if(_IsDone || !IntroductionTutorial.IsFinished) {				
				if(onClose != null) {
					onClose();
				}
			} else {
				selectTopic = topic;
				onClosePopUp = onClose;
				Run();	
			}
		}

		private void Done(Constant.OptionalTutorial.Topic topic) {
			bool trueBool = true;

			this.enabled = false;
			this.gameObject.SetActive(false);

			switch(topic) {
            case Constant.OptionalTutorial.Topic.SpecialPresent: _IsDoneSpecialPresent = true; break;
            case Constant.OptionalTutorial.Topic.SkinshipMode: _IsDoneSkinshipMode = true; break;
			}
            // == binds tighter than &&, so this is SpecialPresent && (SkinshipMode == true): after
            // only SpecialPresent finishes it gives true && false = false.
            _IsDone = _IsDoneSpecialPresent && _IsDoneSkinshipMode == trueBool;

		}
		protected override IEnumerator Running() {
			var tutorial = null as Model.Master.ParsedTutorial;
			var isFinished = null as bool? ;

			// isFinished stays null until the fetch callback fills it, and the loop below polls
			// once per frame until then.
			OptionalTutorial.Fetch(this.Topic).Then(result => {
				tutorial = result;
				isFinished = OptionalTutorial.IsFinished(tutorial);
			});

			while(isFinished == null) {
				yield return null;
			}

			// Already finished on the server: skip the popup but still notify the caller and
			// record the topic.
			if(isFinished == true) {

				if(onClosePopUp != null) {
					onClosePopUp();
				}

				this.Done(this.Topic);
				yield break;
			}

			var system = TutorialSystem.Instance;
			var popup = system.OpenTutorialPopup(this.Topic);

			popup.ClosedCompletely += () => {
				if(onClosePopUp != null) {
					onClosePopUp();
				}
			};

			while(popup.IsOpen()) {
				yield return null;
			}

			{
				var waiting = true;
				// The request's result is ignored; only its completion clears the waiting flag.
				OptionalTutorial.Finish(tutorial).Then(result => waiting = false);

				while(waiting) {
					yield return null;
				}
			}

			this.Done(this.Topic);
		}
		public override Constant.OptionalTutorial.Topic Topic {
			get {
				return this.selectTopic;
			}
		}
	}
}
