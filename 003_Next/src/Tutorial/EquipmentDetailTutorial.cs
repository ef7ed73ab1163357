/*
 * Runs the equipment-detail optional tutorial once per session, using the same popup-only flow as
 * the other simple tutorials. Start runs it only when the static done flag is clear and the
 * introduction tutorial has finished; otherwise it disables and hides itself. Running fetches the
 * record for Topic, waits each frame for the answer, and stops through Done if the record is
 * already finished. Otherwise it shows the popup until the player closes it, calls Finish, waits
 * for that callback, and then calls Done.
 */
using Model.Master;
using Bellero;
using System.Collections;
using UnityEngine;
using static Constant;

namespace Next.Tutorial
{
    public sealed class EquipmentDetailTutorial : OptionalTutorial
    {
        /// <summary>
        /// データ保持
        /// </summary>
        public static bool _IsDone=false;

        // ==============================
        // 通常継承
        // ==============================
        #region 通常継承

        private void Start()
        {
            // Because the flag is static, one completion suppresses every later instance in the
            // session.
            if (!_IsDone && IntroductionTutorial.IsFinished)
            {
                Run();
            }
            else
            {
                enabled = false;
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// This is the only place the static flag is set, and it also hides the object.
        /// </summary>
        private void Done()
        {
            enabled = false;
            gameObject.SetActive(false);
            _IsDone = true;
        }

        protected override IEnumerator Running()
        {
            ParsedTutorial tutorial = null;
            // A null value means the fetch is pending, and each frame below checks it again.
            bool? isFinished = null;

            Fetch(Topic).Then(result =>
            {
                tutorial = result;
                isFinished = IsFinished(tutorial);
            });

            while (isFinished == null)
            {
                yield return null;
            }

            // When the record is already finished, the popup and Finish are skipped.
            if (isFinished.Value)
            {
                Done();
                yield break;
            }


            // チュートリアル説明ポップアップ
            TutorialSystem system = TutorialSystem.Instance;

            var popup = system.OpenTutorialPopup(Topic);
            popup.ClosedCompletely += () => { };

            while (popup.IsOpen())
            {
                yield return null;
            }

            bool waiting = true;
            // Done waits for Finish's callback, so completion is recorded before the object is
            // hidden.
            Finish(tutorial).Then(result => waiting = false);

            while (waiting)
            {
                yield return null;
            }

            Done();
        }
        #endregion
        // ==============================
        // 固有処理
        // ==============================

        public override Constant.OptionalTutorial.Topic Topic
        {
            // This topic is used both for fetching the record and for choosing the popup.
            get { return Constant.OptionalTutorial.Topic.EquipmentDetail; }
        }

    }
}
