namespace RealtimeCommunication.MessageModels
{
    using ProtoBuf;

    /// <summary>
    /// サーバで使うTypeCode
    /// </summary>
    [ProtoContract(Name = @"SvTypeCode")]
    public enum SvTypeCode
    {
        /// <summary>
        /// 認証
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeAuthenticate", Value = 0)]
        SvTypeCodeAuthenticate = 0,

        /// <summary>
        /// 全体チャット完了通知
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodePublicChatWasDelivered", Value = 2)]
        SvTypeCodePublicChatWasDelivered = 2,

        /// <summary>
        /// プライベートチャット送信
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeSendPrivateChat", Value = 3)]
        SvTypeCodeSendPrivateChat = 3,

        /// <summary>
        /// 全体チャット送信
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeSendPublicChat", Value = 4)]
        SvTypeCodeSendPublicChat = 4,

        /// <summary>
        /// 抜けた
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeHasLeft", Value = 7)]
        SvTypeCodeHasLeft = 7,

        /// <summary>
        /// 街に入ったときの初回同期
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeInitialSyncForTown", Value = 8)]
        SvTypeCodeInitialSyncForTown = 8,

        /// <summary>
        /// プレイヤーのデータを同期する
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeSyncUserDataForTown", Value = 9)]
        SvTypeCodeSyncUserDataForTown = 9,

        /// <summary>
        /// プレイヤーのデータを更新する
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeUpdateUserDataForTown", Value = 10)]
        SvTypeCodeUpdateUserDataForTown = 10,

        /// <summary>
        /// プレイヤーの移動を同期する
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeSyncUserMoveForTown", Value = 11)]
        SvTypeCodeSyncUserMoveForTown = 11,

        /// <summary>
        /// プレイヤーの移動を更新する
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeUpdateUserMoveForTown", Value = 12)]
        SvTypeCodeUpdateUserMoveForTown = 12,

        /// <summary>
        /// 街に参加した通知
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeHadJoinedInTown", Value = 13)]
        SvTypeCodeHadJoinedInTown = 13,

        /// <summary>
        /// 街に入ったときの初回更新
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeInitialUpdateForTown", Value = 14)]
        SvTypeCodeInitialUpdateForTown = 14,

        /// <summary>
        /// 受信したチャットのアップデート通知
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeUpdateChatMessage", Value = 15)]
        SvTypeCodeUpdateChatMessage = 15,

        /// <summary>
        /// ホストの通知
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeYourHost", Value = 16)]
        SvTypeCodeYourHost = 16,

        /// <summary>
        /// 部屋を作成する
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeCreateRoom", Value = 17)]
        SvTypeCodeCreateRoom = 17,

        /// <summary>
        /// 部屋に参加する
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeJoinRoom", Value = 18)]
        SvTypeCodeJoinRoom = 18,

        /// <summary>
        /// バトルに参加した通知
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeHadJoinedInBattle", Value = 19)]
        SvTypeCodeHadJoinedInBattle = 19,

        /// <summary>
        /// ダメージを与えた通知
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeDamage", Value = 20)]
        SvTypeCodeDamage = 20,

        /// <summary>
        /// データドレインダメージ
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeDataDrainDamage", Value = 22)]
        SvTypeCodeDataDrainDamage = 22,

        /// <summary>
        /// データドレインのチャージ通知
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeChargedDataDrain", Value = 23)]
        SvTypeCodeChargedDataDrain = 23,

        /// <summary>
        /// データドレイン発動
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeInvokeDataDrain", Value = 24)]
        SvTypeCodeInvokeDataDrain = 24,

        /// <summary>
        /// データドレインのチャージ未完了
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeNotEndChargeDataDrain", Value = 25)]
        SvTypeCodeNotEndChargeDataDrain = 25,

        /// <summary>
        /// エンチャント情報のアップデート通知
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeUpdateEnchant", Value = 26)]
        SvTypeCodeUpdateEnchant = 26,

        /// <summary>
        /// データドレインGauge加算
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeAddDataDrainGauge", Value = 27)]
        SvTypeCodeAddDataDrainGauge = 27,

        /// <summary>
        /// 貢献度の加算
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeAddContributedPoint", Value = 28)]
        SvTypeCodeAddContributedPoint = 28,

        /// <summary>
        /// 部屋から戦場へ移動
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeToBattle", Value = 29)]
        SvTypeCodeToBattle = 29,

        /// <summary>
        /// バトルレディ
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeBattleReady", Value = 30)]
        SvTypeCodeBattleReady = 30,

        /// <summary>
        /// 部屋を削除する
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeDeleteRoom", Value = 31)]
        SvTypeCodeDeleteRoom = 31,

        /// <summary>
        /// 死んだ通知
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeBattleDied", Value = 32)]
        SvTypeCodeBattleDied = 32,

        /// <summary>
        /// 復活
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeBattleRevived", Value = 33)]
        SvTypeCodeBattleRevived = 33,

        /// <summary>
        /// 降参
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeBattleGiveUp", Value = 34)]
        SvTypeCodeBattleGiveUp = 34,

        /// <summary>
        /// データドレイン実施
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeDoDataDrain", Value = 35)]
        SvTypeCodeDoDataDrain = 35,

        /// <summary>
        /// ハートビート
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeHeartbeat", Value = 36)]
        SvTypeCodeHeartbeat = 36,

        /// <summary>
        /// バトルで勝利
        /// </summary>
        [ProtoEnum(Name = @"SvTypeCodeBattleWin", Value = 37)]
        SvTypeCodeBattleWin = 37,
    }
}
