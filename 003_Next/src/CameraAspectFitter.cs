/*
 * Once, in Awake, shrinks the camera's viewport rect so the design aspect from
 * Constant.ScreenHeight / Constant.ScreenWidth appears centred with bars on the device screen,
 * then removes this component.
 */
namespace Next
{
    using UnityEngine;

    /// <summary>
    /// アスペクト比が16:9以外の端末でも正しく見えるようにカメラの表示範囲を調整する。
    /// </summary>
    [DisallowMultipleComponent]
    [RequireComponent(typeof(Camera))]
    public sealed class CameraAspectFitter : MonoBehaviour
    {
        /// <summary> 基本の画面アスペクト比（16:9） </summary>
        private static readonly Vector2 AspectRatio = new Vector2(16f, 9f);

        private void Awake()
        {
            this.ChangeCameraAspectRatio(GetComponent<Camera>());
            // Only this component is destroyed; the camera keeps the adjusted rect.
            Destroy(this);
        }

        /// <summary>
        /// 16:9以外の端末でもカメラの表示範囲が正しく見えるように調整する
        /// </summary>
        private void ChangeCameraAspectRatio(Camera camera)
        {
            // 基準となるカメラアスペクト値
            var currentRatio = Constant.ScreenHeight / Constant.ScreenWidth;
            if (camera.aspect == currentRatio)
            {
                return;
            }

            // デフォルトの比率
            var defaultRatio = AspectRatio.y / AspectRatio.x;

            // 現在のデバイス比率
            var confirmRatio = (float)Screen.height / (float)Screen.width;
            // A device whose height/width is exactly 9/16 = 0.5625 is left untouched.
            if (defaultRatio == confirmRatio)
            {
                return;
            }

            // 画面に対して16:9となる比率
            float rate;
            // Example: a design ratio of 0.75 on a device ratio of 0.5 takes the first branch,
            // with rate 0.667, giving rect x 0.167 and width 0.667; a design ratio of 0.5 on a
            // device ratio of 0.75 gives reverceRate 0.667, y 0.167 and height 0.667.
            float reverceRate;

            // 横に画面がはみ出す場合
            if (currentRatio > confirmRatio)
            {
                // 元々表示される横幅の比率
                rate = confirmRatio / currentRatio;

                // カメラ表示位置を右にずらし、横幅を元々表示される横幅に変更する
                camera.rect = new Rect((1f - rate) * 0.5f, 0f, rate, 1f);
            }

            // 縦に画面がはみ出す場合
            else
            {
                // 元々表示される高さの比率
                reverceRate = currentRatio / confirmRatio;

                // カメラ表示位置を上げ、高さを元々表示される高さに変更する
                camera.rect = new Rect(0f, (1f - reverceRate) * 0.5f, 1f, reverceRate);
            }

            // カメラ設定をリセット
            camera.ResetAspect();
        }
    }
}
