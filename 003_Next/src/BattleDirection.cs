/*
 * Static helpers for the battle-start and wave-in staging of party characters and the 3D battle
 * camera. PlayBattleStartCameraAnimation plays either the current wave's override clip or the
 * default battle-start camera animation, and it reports whether the override was used. That result
 * is passed to PlayBattleStartRun as the boss flag. Without a boss direction, each character is
 * pulled back by an offset and slides to its resting spot over the length of the camera animation.
 * Wave-in offsets a character along x and moves it back through its MoveCtrl. Random actor
 * selection picks from BattleParty.Instance.Units.
 */
using UnityEngine;

namespace Next
{
    /// <summary>
    /// 演出のユーティリティ
    /// </summary>
    public static class BattleDirection
    {
        /// <summary>
        /// ランダムでキャラクターを取得する
        /// </summary>
        /// <returns>Characterのガワ</returns>
        public static CharacterCtrl GetActorRandom()
        {
            // Precondition: Units must not be empty, because the index comes from
            // GetActorIndexRandom.
            return BattleParty.Instance.Units[GetActorIndexRandom()];
        }

        /// <summary>
        /// ランダムでキャラクターを取得する
        /// </summary>
        /// <returns>Characterのインデックス</returns>
        public static int GetActorIndexRandom()
        {
            // Unity's integer Random.Range excludes the maximum. With 3 units the result is 0, 1
            // or 2, so it is always a valid index when Units is not empty.
            return Random.Range(0, BattleParty.Instance.Units.Count);
        }

        /// <summary>
        /// バトル開始時走る用意するセット
        /// </summary>
        /// <param name="character">キャラクター</param>
        /// <param name="movePosition">動く座標（バトル位置から加算する）</param>
        /// <param name="isBossDirection">ボス演出をするか（ボス演出なら他のアニメーションしない）</param>
        public static void PlayBattleStartRun(CharacterCtrl character, Vector3 movePosition, bool isBossDirection)
        {
            // Dying characters are left where they are and get no start animation.
            if (character.Status.IsDying)
            {
                return;
            }
            BattleCameraCtrl camera = BattleUtility.Instance.Battle3DCameraController;
			// Forces the neutral command and the reset battle position first, so the offset below
			// is measured from the resting position and not from wherever the character was.
			character.SwitchCommand(global::Constant.CmdType.Neutral);
            character.ResetPosition();
            if (!isBossDirection)
            {
                Vector3 startPosition = character.transform.localPosition;
                Vector3 targetPosition = startPosition;
                // The character starts the offset away from its rest and moves back to it. For
                // example, a rest at (10,0,0) with movePosition (-40,0,0) gives a start of
                // (50,0,0).
                startPosition -= movePosition;
                character.transform.localPosition = startPosition;
    
                // The attachment moves the transform from StartPosition to TargetPosition in step
                // with camera animation 0. It removes itself when that animation stops, and
                // removal snaps the character to TargetPosition.
                var animation = character.gameObject.AddComponent<BattleStartDirection.CameraAnimationAttachment>();
                animation.TargetTrans = character.transform;
                animation.DetectAnimation = camera.GetAnimation(0);
                // Each setter recomputes the offset between the two positions, so after both are
                // assigned the offset is targetPosition - startPosition no matter which is set
                // first.
                animation.StartPosition = startPosition;
                animation.TargetPosition = targetPosition;
                character.AnimCtrl.Play(global::Constant.AnimBattleStart);
            }
        }

        /// <summary>
        /// ウェーブインのセット
        /// </summary>
        /// <param name="character">キャラクター</param>
        /// <param name="startTiming">開始タイミング</param>
        /// <param name="duration">演出時間</param>
        /// <param name="length">演出の長さ</param>
        public static void PlayWaveInDirection(CharacterCtrl character, float startTiming, float duration, float length)
        {

            // The reset position becomes the destination, and the character is shifted by length
            // on x only. For example, a rest x of 5 with length 30 puts it at 35, and it then
            // moves back to 5.
            character.ResetPosition();
            Vector3 position = character.transform.localPosition;
            Vector3 original = position;
            position.x += length;
            character.transform.localPosition = position;

            // The move to the original position takes duration seconds and starts after
            // startTiming. Passing null means no completion callback is attached.
            character.MoveCtrl.SetMovePosition(original, duration, startTiming, null);
            // The wave-in animation gets the same startTiming, so the animation and the movement
            // begin together.
            character.AnimCtrl.Play(global::Constant.AnimWaveIn, startTiming);
        }

        /// <summary>
        /// 敵キャラ演出のカメラアニメーション
        /// オーバーライドしているアニメーションクリップがあったら差し替える
        /// なかったらデフォルト
        /// </summary>
        /// <returns>true オーバーライドされた false デフォルト</returns>
        public static bool PlayBattleStartCameraAnimation()
        {
            bool ret = false;
            BattleCameraCtrl camera = BattleUtility.Instance.Battle3DCameraController;
            AnimationClip clip = WaveSetting.Instance.NowWave.DirectionAnimationClip;
            // An override clip on the current wave is registered with the camera and then played
            // by its name. The true result is what callers treat as a boss direction.
            if (clip != null)
            {
                camera.AddAnimationClip(clip);
                camera.PlayAnimation(clip.name);
                ret = true;
            }
            else
            {
                // Without an override clip the default battle-start camera animation plays and the
                // method returns false.
                camera.PlayAnimation(global::Constant.CameraAnimBattleStart);
            }

            return ret;
        }

        /// <summary>
        /// 敵ウェーブアニメーション
        /// オーバーライドしているアニメーションクリップがあったら差し替える
        /// なかったらデフォルト
        /// </summary>
        public static void PlayWaveInCameraAnimation()
        {
            BattleCameraCtrl camera = BattleUtility.Instance.Battle3DCameraController;
            AnimationClip clip = WaveSetting.Instance.NowWave.DirectionAnimationClip;
            // Same override rule as PlayBattleStartCameraAnimation, but it returns nothing and
            // falls back to the wave-in camera animation.
            if (clip != null)
            {
                camera.AddAnimationClip(clip);
                camera.PlayAnimation(clip.name);
            }
            else
            {
                camera.PlayAnimation(global::Constant.CameraAnimWaveIn);
            }
        }
    }
}
