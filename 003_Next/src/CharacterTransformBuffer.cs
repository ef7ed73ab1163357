/*
 * Saves a living character's local position and rotation when the buffer is constructed, and
 * ResetTransform puts them back. ResetTransform stops any movement in progress, eases the rotation
 * back over 0.1 through RotateCtrl and sets the position at once. A null or dying target leaves
 * targetCharacter null, so ResetTransform then does nothing.
 */
using UnityEngine;

namespace Next
{
    /// <summary>
    /// キャラクタートランスフォームの保存領域
    /// </summary>
    public class CharacterTransformBuffer
    {
        public CharacterCtrl targetCharacter; //対象キャラクター
        public Vector3 prevPosition; //前の座標
        public Quaternion prevQuaternion; //前のクォータニオン

        //コンストラクタ
        public CharacterTransformBuffer(CharacterCtrl target)
        {
            // With a null or dying target, the fields keep their default values and
            // targetCharacter stays null.
            if (target != null && target.Status.IsDying == false)
            {
                this.targetCharacter = target; //参照先更新

                //キャッシュ更新
                Transform charaTrans = targetCharacter.transform;
                prevPosition = charaTrans.localPosition;
                prevQuaternion = charaTrans.localRotation;
            }
        }

        //トランスフォームをリセットする
        public void ResetTransform()
        {
            if (targetCharacter == null)
            {
                return;
            }

            //移動を中断する
            targetCharacter.MoveCtrl.CallBack = null;
            // The callback is cleared before Stop, so nothing left over from the interrupted move
            // stays attached.
            targetCharacter.MoveCtrl.Stop();

            //向きと回転を保存値に戻す
            Transform charaTrans = targetCharacter.transform;
            // Rotation eases back over 0.1 while the position on the next line is set at once.
            targetCharacter.RotateCtrl.SetTargetRotation(prevQuaternion, 0.1f);
            charaTrans.localPosition = prevPosition;
        }
    }
}
