/*
 * Tags a GameObject with a numeric id, records whether that id belongs to a player or a unit, and
 * links a target object. The two setters differ only in the flag they store. Each overwrites all
 * three properties at once, so the values always come from the latest call.
 */
using UnityEngine;

namespace Next
{
    public class PersonId : MonoBehaviour
    {
        /// <summary>
        /// プレイヤーフラグ
        /// </summary>
        public bool PlayerFlag { get; private set; }
        /// <summary>
        /// プレイヤーID
        /// </summary>
        public long Id { get; private set; }
        /// <summary>
        /// ターゲットオブジェクト
        /// </summary>
        public GameObject TargetPositionObject { get; private set; }

        //-----------------------------------------------------------

        /// <summary>
        /// ID設定
        /// </summary>
        /// <param name="id"></param>
        public void SetUserId(long id, GameObject tapPositionObject)
        {
            PlayerFlag = true;
            Id = id;
            TargetPositionObject = tapPositionObject;
        }

        /// <summary>
        /// ユニットID設定
        /// </summary>
        /// <param name="id"></param>
        public void SetUnitId(long id, GameObject tapPositionObject)
        {
            PlayerFlag = false;
            Id = id;
            TargetPositionObject = tapPositionObject;
        }
    }
}
