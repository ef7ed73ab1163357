/*
 * Moves the battle camera to a preset position, rotation and FOV chosen from the current combo
 * result. Each result has a normal preset and a boss-wave preset, and the current wave's BossFlag
 * chooses between the two sets on every call. ChangeCameraSetting selects a preset and calls Play
 * only when the result type differs from the last one. Play then tweens the camera over Duration.
 * ResetCameraSetting returns to the default preset and tweens over the speed it is given.
 */
using UnityEngine;

namespace Next
{
    /// <summary>
    /// 演出（バトルカメラ）
    /// </summary>
    public class ComboDirection : DirectionBase
    {

        [System.Serializable]
        public class CameraSetting 
        {
            /// <summary>
            /// Defaults come from Constant. Rotation is stored as Euler angles so it can be edited
            /// in the Inspector, and it is turned back into a quaternion when played.
            /// </summary>
            public Vector3 position = Constant.DefaultCameraPosition;
            public Vector3 rotation = Constant.DefaultCameraRotation.eulerAngles;
            public float   FOV      = Constant.DefaultCameraFov;
        }

        public CameraSetting DefaultCameraSetting;

        public CameraSetting GoodResultCameraSetting;

        public CameraSetting NiceResultCameraSetting;

        public CameraSetting GreatResultCameraSetting;

        public CameraSetting ExcellentResultCameraSetting;

        public CameraSetting FantasticResultCameraSetting;

        public CameraSetting BossWaveDefaultCameraSetting;

        public CameraSetting BossWaveGoodResultCameraSetting;

        public CameraSetting BossWaveNiceResultCameraSetting;

        public CameraSetting BossWaveGreatResultCameraSetting;

        public CameraSetting BossWaveExcellentResultCameraSetting;

        public CameraSetting BossWaveFantasticResultCameraSetting;

        /// <summary>
        /// Tween length in seconds used by Play. ResetCameraSetting uses its own speed instead.
        /// </summary>
        public float Duration;

        //要求値
        private CameraSetting currentCameraSetting;

        public CameraSetting CurrentCameraSetting
        {
            get { return currentCameraSetting; }
            set { currentCameraSetting = value; }
        }

        /// <summary>
        /// Starts at None, so a first ChangeCameraSetting(None) selects the default preset without
        /// calling Play.
        /// </summary>
        private Constant.ComboResultType resultType = Constant.ComboResultType.None;

        #region Directionの実装

        public override void Play()
        {
            base.Play();

            // On the first Play, resultType is still None, so the nested ChangeCameraSetting(None)
            // only picks the default preset and does not call Play again.
            if (currentCameraSetting == null)
            {
                ChangeCameraSetting(Constant.ComboResultType.None);
            }

            PlayCameraSetting(Duration);
        }

        #endregion


        public void ChangeCameraSetting(Constant.ComboResultType type)
        {
            BattleDataQuestWave wave = WaveSetting.Instance.NowWave;
            // A missing current wave counts as a normal wave. Any non-zero BossFlag selects the
            // boss presets.
            bool isBossWave          = wave != null && wave.BossFlag != 0;

            switch(type)
            {
            case Constant.ComboResultType.Good:
                currentCameraSetting = isBossWave ? BossWaveGoodResultCameraSetting : GoodResultCameraSetting;
                break;
            case Constant.ComboResultType.Nice:
                currentCameraSetting = isBossWave ? BossWaveNiceResultCameraSetting : NiceResultCameraSetting;
                break;
            case Constant.ComboResultType.Great:
                currentCameraSetting = isBossWave ? BossWaveGreatResultCameraSetting : GreatResultCameraSetting;
                break;
            case Constant.ComboResultType.Excellent:
                currentCameraSetting = isBossWave ? BossWaveExcellentResultCameraSetting : ExcellentResultCameraSetting;
                break;
            case Constant.ComboResultType.Fantastic:
                currentCameraSetting = isBossWave ? BossWaveFantasticResultCameraSetting : FantasticResultCameraSetting;
                break;
            // None and any value not listed above both fall back to the default preset.
            default:
                currentCameraSetting = isBossWave ? BossWaveDefaultCameraSetting : DefaultCameraSetting;
                break;
            }

            // The preset is updated on every call, but the camera only moves on a change of result
            // type. Repeating the same result does not restart the tween.
            if(resultType != type)
            {
                resultType = type;
                Play();
            }

        }

        public void ResetCameraSetting(float speed) 
        {
            // When the previous result was not None, this call already starts a tween over
            // Duration. The PlayCameraSetting call below then restarts it with speed. For example,
            // after Great, ResetCameraSetting(0.5) ends as a 0.5-second move to the default
            // preset.
            ChangeCameraSetting(Constant.ComboResultType.None);
            PlayCameraSetting(speed);
        }

        private void PlayCameraSetting(float duration)
        {
            BattleCameraCtrl camera = BattleUtility.Instance.Battle3DCameraController;
            // Stops the current camera move before starting the new one, so the new target
            // replaces an unfinished tween. Position, rotation and FOV all use the same duration.
            camera.Move.Stop(false);
            camera.Move.Begin(currentCameraSetting.position, duration);
            camera.Rotate.Begin(Quaternion.Euler(currentCameraSetting.rotation), duration);
            camera.SetFov(currentCameraSetting.FOV, duration);
        }
    }
}
