/*
 * Draws a battle debug overlay from OnGUI and formats battle data into display strings. A static
 * GUIStyle is created on first use and shared by every instance; it starts as white bold text at
 * size 14, and its size can be read or changed. On each OnGUI pass, the enemy scheduler widget is
 * enabled only while Common.debugViewType is EnemySkillView. Its root is built once, the first
 * time the widget is enabled. Private helpers turn drops, equipment, character headers and
 * animator headers into text, and null input gives an empty string. GetDebugEnemySchedule reads
 * the schedule list of the first enemy unit in the battle party.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static Next.BattleDevelopTools;

namespace Next
{
    /// <summary>
    /// Must be attached to a GameObject, because Unity only calls OnGUI on a component that is
    /// enabled in the scene.
    /// </summary>
    public class BattleDevelopViewer : MonoBehaviour
    {
        public BattleDevelopViewer()
        {
        }

        private static GUIStyle _style;
        string text = string.Empty;
        private float displayHalfPositionX = 512f;

        /// <summary>
        /// Created on first access and then kept for the process, so size changes made through
        /// SetDebugFontSize apply to every viewer instance.
        /// </summary>
        private static GUIStyle style
        {
            get
            {
                if (_style == null)
                {
                    // _style is assigned before SetDebugFontSize runs, so that call re-enters this
                    // getter, finds a non-null field and sets the size on this same instance
                    // instead of recursing.
                    _style = new GUIStyle();
                    SetDebugFontSize(14);
                    _style.normal.textColor = Color.white;
                    _style.fontStyle = FontStyle.Bold;
                }
                return _style;
            }
        }

        /// <summary>
        /// Goes through the style getter, so calling this before anything has been drawn creates
        /// the style with its defaults first and then overwrites the size of 14.
        /// </summary>
        public static void SetDebugFontSize(int size)
        {
            if (style == null)
            {
                return;
            }
            style.fontSize = size;
        }

        /// <summary>
        /// Returns 14 until SetDebugFontSize has been called with another value.
        /// </summary>
        public static int GetDebugFontSize()
        {
            if (style == null)
            {
                return 0;
            }
            return style.fontSize;
        }

        public static void ChangeDebugTextColor(Color color)
        {
        }

        private void OnGUI()
        {
            GUIEnemiesSkillWidgetTool();
        }

        private BattleDevelopTools.EnemyScheduler.WidgetTool EnemyScheduleWidgetTool = new BattleDevelopTools.EnemyScheduler.WidgetTool();

        /// <summary>
        /// Reads the debug view type again on every OnGUI pass, so switching the view at runtime
        /// takes effect on the next GUI event without any other call.
        /// </summary>
        private void GUIEnemiesSkillWidgetTool()
        {
            EnemyScheduleWidgetTool.IsEnable = Common.debugViewType == Common.DebugViewType.EnemySkillView;
            // Root is only built on the first enabled pass and is kept after the view is switched
            // off, so switching back reuses the same root.
            if (EnemyScheduleWidgetTool.IsEnable && EnemyScheduleWidgetTool.Root == null)
            {
                EnemyScheduleWidgetTool.Root = BattleDevelopTools.EnemyScheduler.WidgetTool.Create();
            }
            // Runs on every pass, whether or not the view is enabled. GetInstanceID is unique per
            // object while it is alive, so two viewers pass different ids.
            EnemyScheduleWidgetTool.Show(GetInstanceID());
        }

        private BattleDevelopTools.PassiveSkill.WidgetTool PassiveSkillWindow = new BattleDevelopTools.PassiveSkill.WidgetTool();

        private void GUIDebugAbility(string __text)
        {
        }

        private void GUIDebugCharacterStatus()
        {
        }

        private void GUIDebugEnemyStatus()
        {
        }

        /// <summary>
        /// キャラモデル情報表示
        /// </summary>
        private void GUIDebugCharacterModelInformation()
        {
        }

        /// <summary>
        /// 敵キャラモデル情報表示
        /// </summary>
        private void GUIDebugEnemyModelInformation()
        {
        }

        /// <summary>
        /// ターゲット表示
        /// </summary>
        private void GUIDebugTarget()
        {
        }

        /// <summary>
        /// クリアタイム
        /// </summary>
        private void GUIDebugClearTime()
        {
        }

        /// <summary>
        /// アリーナ戦の戦闘履歴表示
        /// </summary>
        private void GUIDebugArenaBattleHistory()
        {
        }

        /// <summary>
        /// エフェクト効果時間管理表示
        /// </summary>
        private void GUIDebugEffectStatus()
        {
        }

        /// <summary>
        /// 初期機体情報表示
        /// </summary>
        private void GUIDebugInitializeModelStatus()
        {
        }

        /// <summary>
        /// マルチバトルステータス表示
        /// </summary>
        private void GUIDebugMultiBattleSupport()
        {
        }

        private string GetCharacterModel(CharacterStatus status)
        {
            string text = string.Empty;
            return text;
        }

        private void GUIDebugCharacterActiveSkill()
        {
        }

        private void GUIDebugCharacterSpecialActiveSkill()
        {
        }

        private void GUIDebugEnemyCharacterActiveSkill()
        {
        }

        private void GUIDebugEnemyCharacterSpecialActiveSkill()
        {
        }

        private void GUIDebugActiveCharacterPassiveSkill()
        {
        }

        private void GUIDebugSupportCharacterPassiveSkill()
        {
        }

        private void GUIDebugEnemyPassiveSkill()
        {
        }

        private void GUIDebugActiveCharacterEquipment()
        {
        }

        private void GUIDebugSupportCharacterEquipment()
        {
        }

        /// <summary>
        /// 本当にパッシブか確認
        /// </summary>
        private void GUIDebugPassiveSkillChecker(List<CharacterCtrl> targetList, bool isPlayerSide)
        {
        }

        /// <summary>
        /// 実行したパッシブスキルを取得
        /// </summary>
        /// <returns>The executed abillity.</returns>
        /// <param name="abillity">Abillity.</param>
        /// <param name="targetCharacterStatus">Target character status.</param>
        /// <param name="targetProperty">Target property.</param>
        private string GetExecutedAbillity(List<PassiveSkillCollection> abillity, CharacterStatus targetCharacterStatus, WaveEnemyProperty targetProperty)
        {
            string text = string.Empty;
            return text;
        }

        /// <summary>
        /// ディレイ管理表示(初期情報)
        /// </summary>
        private void GUIDebugActiveTimer()
        {
        }

        /// <summary>
        /// 敵の行動順表示
        /// </summary>
        private void GUIDebugEnemySchedule()
        {
        }

        /// <summary>
        /// デバッグ用の敵行動取得
        /// </summary>
        /// <returns>The debug enemy schedule.</returns>
        public static List<BattleDataEnemyPatternSequence> GetDebugEnemySchedule()
        {
            // Precondition: the battle party must hold at least one enemy unit. Only slot 0 is
            // read, so the schedule of any later enemy is never returned.
            var enemy = BattleParty.Instance.EnemyUnits[0];
            // Callers must handle null, which comes back when slot 0 is empty or the enemy has no
            // property data.
            if (enemy == null)
            {
                return null;
            }
            if (enemy.EnemyProperty == null)
            {
                return null;
            }
            return enemy.EnemyProperty.ScheduleList;
        }

        public static void SetScript(long id, string script)
        {
        }

        /// <summary>
        /// アシスタント情報表示
        /// </summary>
        private void GUIDebugAssistant()
        {
        }

        /// <summary>
        /// ターゲット情報取得
        /// </summary>
        /// <returns>The target characters.</returns>
        /// <param name="targetCharacter">Target character.</param>
        private string GetTargetCharacters(List<CharacterCtrl> targetCharacter)
        {
            string text = string.Empty;
            return text;
        }

        /// <summary>
        /// スケジュール取得
        /// </summary>
        /// <returns>The schedule.</returns>
        /// <param name="sequence">Sequence.</param>
        private string GetSchedule(BattleDataEnemyPatternSequence sequence)
        {
            var pattern = sequence.Pattern;
            var text = string.Empty;
            return text;
        }

        /// <summary>
        /// ディレイ情報
        /// </summary>
        /// <returns>The active timer.</returns>
        /// <param name="character">Character.</param>
        private string GetActiveTimer(CharacterCtrl character)
        {
            string text = string.Empty;
            return text;
        }

        /// <summary>
        /// 戦闘キャラがソートされた後の状態
        /// </summary>
        private void GUIDebugBattleCharacterSorting()
        {
        }

        /// <summary>
        /// キャラ情報表示
        /// </summary>
        /// <returns>The character info.</returns>
        /// <param name="character">Character.</param>
        private string GetCharacterInfo(CharacterStatus character)
        {
            string text = string.Empty;
            return text;
        }

        /// <summary>
        /// アニメーションクリップ表示
        /// </summary>
        private void GUIDebugAnimationClip()
        {
        }

        /// <summary>
        /// アニメーションコントローラー表示
        /// </summary>
        private void GUIDebugAnimationController()
        {
        }

        /// <summary>
        /// クエスト情報表示
        /// </summary>
        private void GUIDebugQuestInformation()
        {
        }

        /// <summary>
        /// ドロップアイテム表示
        /// </summary>
        private void GUIDebugDropItem()
        {
        }

        /// <summary>
        /// ドロップアイテム文字列取得
        /// </summary>
        /// <returns>アイテムの文字列</returns>
        /// <param name="drop">パラメータ</param>
        private string GetItem(BattleDataEnemyDrop drop)
        {
            // A null drop yields an empty string, so a caller can concatenate results without its
            // own check.
            if (drop == null)
            {
                return string.Empty;
            }

            // Weight is shown as a tenth, with two decimals and a full-width percent sign. For
            // example, a weight of 125 gives 125 * 0.1 = 12.5, which prints as "12.50％".
            return "id : " + drop.Id + " timing : " + drop.DropTiming + "\n category : " + drop.Category + "\n weight : " + (drop.Weight * 0.1f).ToString("F2") + "％";
        }

        private void GUIDebugCharacterEnchant()
        {
        }

        private void GUIDebugEnemyEnchant()
        {
        }

        private void GUIDebugDataDrainTree()
        {
        }

        private void GUIDebugCharacterVoice()
        {
        }

        private void GUIDebugEnemyVoice()
        {
        }

        private void GUIDebugUsedSkillList()
        {
        }

        private string GetCharacterVoice(CharacterStatus status)
        {
            string text = string.Empty;
            return text;
        }

        /// <summary>
        /// 初期化・アセット読み込みのタスクリスト
        /// </summary>
        private void GUIDebugInitializeTask()
        {
        }

        /// <summary>
        /// バトル開始からモデルの高リゾリューション化までの時間
        /// </summary>
        private void GUIDebugModelGeneratedTime()
        {
        }

        /// <summary>
        /// ダメージログ表示
        /// </summary>
        private void GUIDebugDamageLog()
        {
        }

        /// <summary>
        /// トータルダメージ表示
        /// </summary>
        private void GUIDebugTotalDamageLog()
        {
        }

        private string GetEnchant(CharacterStatus status)
        {
            if (status == null)
            {
                return string.Empty;
            }

            string data = string.Empty;
            return data;
        }

        private string GetCharacterEquipment(CharacterStatus status)
        {
            if (status == null)
            {
                return string.Empty;
            }
            // Header line of the form "[index] name: " followed by a newline. For example, index 2
            // named Alice gives "[2] Alice: \n".
            string data = "[" + status.Index + "] " + status.Name + ": \n";
            return data;
        }

        private string GetEquipment(BattleDataEquipment equip)
        {
            // One multi-line block per item that ends in a blank line, so blocks appended one
            // after another stay visually apart.
            string data = "id [" + equip.Id + "]  type [" + equip.Category + "]\nhp  [" + equip.Hp + "] atk [" + equip.Atk + "] def [" + equip.Def + "] spd [" + equip.Speed + "]\nhit_count [" + equip.HitCount + "]\nmodel_id [" + equip.ModelId + "]\noption_id [" + equip.OptionId + "]\n\n";
            return data;
        }

        private string GetCharacterStatus(CharacterStatus status)
        {
            return string.Empty;
        }

        private string GetUsedSkillList()
        {
            string text = string.Empty;
            return text;
        }

        /// <summary>
        /// Both a null status and a status without NormalSkillData give an empty string.
        /// </summary>
        private string GetActiveSkill(CharacterStatus status)
        {
            if (status == null)
            {
                return string.Empty;
            }
            if (status.NormalSkillData == null)
            {
                return string.Empty;
            }
            string data = string.Empty;
            return data;
        }

        private string GetSpecialActiveSkill(CharacterStatus status)
        {
            if (status == null)
            {
                return string.Empty;
            }
            if (status.NormalSkillData == null)
            {
                return string.Empty;
            }
            string data = string.Empty;
            return data;
        }

        private string GetPassiveSkill(string title, List<PassiveSkillCollection> passive)
        {
            string text = string.Empty;
            return text;
        }

        private string GetCharacterPassiveSkill(CharacterStatus status)
        {
            if (status == null)
            {
                return string.Empty;
            }
            // Uses the same "[index] name: " header format as GetCharacterEquipment, so equipment
            // and passive listings line up per character.
            string data = "[" + status.Index + "] " + status.Name + ": \n";
            return data;
        }

        private string GetSkill(BattleDataSkill skill, BattleDataSkillEffect skillEffect)
        {
            string data = string.Empty;

            return data;
        }

        /// <summary>
        /// Unwraps the pattern to its effect data and hands it to the BattleDataSkillEffect
        /// overload. Both skill and skill.Effect must be non-null.
        /// </summary>
        private string GetPassiveSkill(PassiveSkillPattern skill)
        {
            return GetPassiveSkill(skill.Effect.SkillEffectData);
        }

        private string GetPassiveSkill(BattleDataSkillEffect skill)
        {
            string data = string.Empty;

            return data;
        }

        private string GetEnemyStatus(EnemyCtrl e)
        {
            return string.Empty;
        }

        /// <summary>
        /// A null animator gives an empty string, and any other animator starts with an
        /// "AnimationState : " header line.
        /// </summary>
        private string GetAnimationController(Animator animator)
        {
            if (animator == null)
            {
                return string.Empty;
            }
            string data = "AnimationState : \n";
            return data;
        }

        /// <summary>
        /// Same null rule as GetAnimationController, but with an "AnimationClip : " header.
        /// </summary>
        private string GetAnimationClip(Animator animator)
        {
            if (animator == null)
            {
                return string.Empty;
            }
            string data = "AnimationClip : \n";
            return data;
        }
    }
}
