/*
 * Shows the badge once enough friend-point charges have accumulated. Initialize runs from the base
 * Awake before the first UpdateBatch and reads the charge interval in hours and the threshold from
 * the constant table. isBatchDisp converts gv.Instance.DiffMaxFPChargeTime into a charge count
 * through GashaUtils.
 */
using System;
using Model;
using Bellero;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// フレンドポイントチャージ数に応じたBatch表示を行う。
    /// </summary>
    public class UIFpChargeInfoBatch : UINewAnnounceBatch
    {
        /// <summary> フレンドポイントチャージインターバル </summary>
        private TimeSpan interval;
        /// <summary> 生成するBatchに反映させる割合 </summary>
        private double fpChargeInfoRate;

        /// <summary>
        /// 初期化します。
        /// </summary>
        public override void Initialize()
        {
            // フレンドポイントチャージインターバル
            interval = TimeSpan.FromHours(Tables.ConstantProperty.Instance.GetDouble("GASHA_FRIEND_POINT_CHARGE_INTERVAL_HOUR"));
            // 生成条件
            fpChargeInfoRate = Tables.ConstantProperty.Instance.GetDouble("GASHA_FRIEND_POINT_CHARGE_INFOMATION_RATE");
        }

        /// <summary>
        /// BatchDialogを表示を行うかを判定する
        /// </summary>
        /// <returns>表示する場合はtrue</returns>
        protected override bool isBatchDisp()
        {
            // 最大までのフレンドポイントチャージの時間の差から、チャージ数を計算
            double checkChargeNum = GashaUtils.CalcAmountFPCharge(gv.Instance.DiffMaxFPChargeTime, interval);

            // Reaching the threshold exactly already shows the badge.
            return checkChargeNum >= fpChargeInfoRate;
        }
    }
}
