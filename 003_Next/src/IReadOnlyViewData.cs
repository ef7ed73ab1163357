/*
 * Getter-only view of battle state: combo counts, data-drain gauge, player points, selected enemy,
 * load progress, wave, gold and item counts, and several readiness and display flags. It declares
 * no setters or methods, so callers can only read through it.
 */
using UnityEngine;

namespace Next {
    /// <summary>
    /// 副作用のないViewData
    /// </summary>
    public interface IReadOnlyViewData {
        int[]   HitCount         { get; }
        int[]   RengekiCount     { get; }

        /// <summary>
        /// The gauge and its maximum are given separately, so a reader computes the fill itself.
        /// For example, 30 of 120 gives 0.25.
        /// </summary>
        float   DataDrainGauge    { get; }
        float   DataDrainGaugeMax { get; }

        BattlePoint  PlayerHitPoint  { get; }
        Constant.ComboResultType[] ResultType { get; }

        CharacterStatus SelectedEnemyStatus { get; }
        Transform SelectedEnemyTransform { get; }

        bool[]  IsViewSkillSummaryWindow { get; }

        bool IsSetupPlayerStatus { get; }

        /// <summary>
        /// ロード完了の割合。0.0 ～ 1.0 を取る。
        /// </summary>
        /// <remarks>
        /// ローディング画面に表示する, ロード完了割合
        /// </remarks>
        float LoadedRatio      { get; }
        /// <summary>
        /// The process count sits beside LoadedRatio, while IsEndInitializeLoad reports completion
        /// as its own flag.
        /// </summary>
        int   LoadProcessCount { get; }
        bool  IsEndInitializeLoad { get; }
        /// <summary>
        /// 演出等での一時停止状態を返す
        /// </summary>
        bool IsPausing { get; }

        /// <summary>
        /// 現在のウェーブ番号を渡す
        /// </summary>
        int WaveNumCurrent { get; }
        /// <summary>
        /// Used with WaveNumCurrent to show progress such as wave 2 of 3.
        /// </summary>
        int WaveNumMax     { get; }

        int GoldNum { get; }

        int ItemNum { get; }

        bool IsDrawUIOnDisplay { get; }
        bool IsEffectDraw { get; }

        /// <summary>
        /// 援護処理有効判定
        /// </summary>
        bool IsAssistEnable { get; }

        /// <summary>
        /// InitializeLoadのストアとキャラ追加処理の開始判定
        /// </summary>
        bool IsEnableInitializeStart { get; }

        /// <summary>
        /// 全プレイヤーのキャラの生成完了判定
        /// </summary>
        bool IsAllPlayerBattleReady { get; }

        bool IsEnableChatInput { get; }

    }
}
