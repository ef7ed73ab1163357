/*
 * Holds battle debug settings and helpers as static nested classes, so debug menus and in-battle
 * windows share one set of values for the whole app session. Most members are plain static fields
 * or properties that other code reads. A few act on the battle directly, such as setting the
 * assistant cool time through SingleBattleParty or firing a chosen enemy skill through
 * BattleParty. The two WidgetTool classes draw IMGUI windows: each keeps its own window rectangle,
 * must be drawn during an OnGUI pass, and pulls itself back when dragged past the screen's top or
 * left edge. CharacterModel keeps a per-id log of model loading stages, and Common.debugViewType
 * holds the selected debug view, which the ability window resets to None when it is closed.
 */
using UnityEngine;
using System.Collections.Generic;
using Bellero.DeveloperTools;
using System;
using System.Linq;

namespace Next
{
    //développement tools on battle
    public static class BattleDevelopTools
    {
        #region for battle stage
        /// <summary>
        /// Arena replay settings: IsDebugReplayMode is a plain flag, and the replay location, name
        /// and content are held as strings that start empty, except the path, whose getter supplies
        /// a default.
        /// </summary>
        public static class Arena
        {
            /// <summary>テストプレイサーバーから取得したアリーナバトル履歴を使用するか</summary>
            public static bool IsDebugReplayMode = false;
            /// <summary>ファイル名を含むアリーナリプレイデータのパス</summary>
            private static string debugReplayDataPath = string.Empty;
            /// <summary>ファイル名を含むアリーナリプレイデータのパス</summary>
            public static string DebugReplayDataPath
            {
                // Lazy default: a null or empty backing value is replaced by
                // GetDebugReplayDataPath on the first read and then cached. Assigning an empty
                // string through the setter therefore does not leave the path empty, because the
                // next read restores the default folder.
                get 
                {
                    if (string.IsNullOrEmpty (debugReplayDataPath)) {
                        debugReplayDataPath = GetDebugReplayDataPath ();
                    }

                    return debugReplayDataPath;
                }
                set { debugReplayDataPath = value; }

            }

            public static string DebugReplayDataName = string.Empty;

            /// <summary>テストプレイサーバから取得したアリーナバトル履歴</summary>
            public static string DebugReplayData = string.Empty;

            public static string GetDebugReplayDataPath()
            {
                // Application.persistentDataPath is the writable per-app folder Unity provides on
                // each platform; it is a directory with no file name.
                return Application.persistentDataPath;
            }

            public static void SetDebugReplayData()
            {
            }
        }

        public static class Background
        {
            /// <summary>デバッグ対象の背景リソースが格納されているランタイムアニメータコントローラーのIdからバトル背景を生成</summary>
            public static string DebugBackgroundId = string.Empty;
        }

        /// <summary>
        /// These values are static and live for the whole app session, so a value set for one
        /// battle is still in place in the next unless something resets it.
        /// </summary>
        public static class Character { 
			public static bool IsPlayerSkillPointMax { get; set; }

            /// <summary>リザルトモーション表示対象キャラクターインデックス</summary>
            public static int DebugResultMotionCharacterIndex = -1; //0だと元々のモーションが必要なときでもアニメーター作成時にNullチェックをくぐってしまうので-1で▲

            /// <summary>デバッグ対象のモデルへ使用する摸倣元のキャラクターフォルムID</summary>
            public static string DebugCharacterFormId = string.Empty;

            /// <summary>デバッグ対象のモデルへ使用する摸倣元のキャラクターインデックス</summary>
            public static string DebugCharaceterId = string.Empty; //ちょっと後置

            /// <summary>検証対象のキャラクターの配置インデックス</summary>
            public static string DebugCharacterPosition = string.Empty;

            /// <summary>
            /// 条件を無視してバトル演出を再生するフラグ
            /// </summary>
            public static bool DebugIsForceOpenSpecialPresent = false;

            /// <summary>再生するスキル演出タイマーのインデックス</summary>
            public static string DebugActiveTimerIndex = "1";

            /// <summary>敵HPビューへ表示するダメージ値</summary>
            public static string debugDamageValue = string.Empty;

            /// <summary>キャラクター替え玉生成時間取得用文字列</summary>
            public static string DebugHistoryTime = string.Empty;

            /// <summary>
            /// Like the other string fields here, this holds raw text and starts empty; any reader
            /// has to parse it and handle the empty case itself.
            /// </summary>
            public static string DebugBattleSeed = string.Empty;

            public static float DebugArenaHistoryForcedExitTime = 0.0f;

            /// <summary>モデル生成時に時間計測を行う対象</summary>
            public static Dictionary<string, DebugTimeWatcher> DebugModelGenerateTime = new Dictionary<string, DebugTimeWatcher> ();

            public static void ResetDamageViewer()
            {
            }

            public static void DebugDamageToEnemy(int amount)
            {
            }
            public static void DebugDamageToEnemy(int index, int amount)
            {
            }

            public static void DebugSetEnemyHitPoint(float per)
            {
            }

            public static void DebugPlayerSkillPointMax()
            {
            }

            public static void DebugSkillPointInfinite(bool isEnable)
            {
            }

            public static void DebugPlayerSkillPointMax(int index)
            {
            }

            public static void DebugAssistSkillPointMax()
            {
            }

            public static void DebugActiveGaugeDisableRecovery(bool setEnable)
            {
            }

            public static void DebugPlayerActiveGaugeEnable()
            {
            }
            public static void DebugPlayerActiveGaugeEnable(int index)
            {
            }
            public static void DebugEnemyActiveGaugeEnable()
            {
            }

            public static void DebugEnemyActiveGaugeEnable(int index)
            {
            }

            public static void DebugPlayerActiveGaugeMax()
            {
            }

            public static void DebugPlayerActiveGaugeZero()
            {
            }

            public static void DebugDataDrainGauge(float amount)
            {
            }

            public static void DebugSetCoolTime(float amount)
            {
                // Writes the value straight into the assistant entry of the SingleBattleParty
                // singleton with no range check, so the amount is stored exactly as given; the
                // instance and its AssistantEntry must exist when this runs.
                SingleBattleParty.Instance.AssistantEntry.CoolTime = amount;
            }

            public static void DebugDamageToPlayer(int amount)
            {
            }

            public static void DebugSetPlayerHitPoint(float per)
            {
            }

            public static void DebugForcedTarget(int index)
            {
            }

            /// <summary>
            /// 操作記録情報からバトルの最初の行動を取り出して返す
            /// </summary>
            /// <returns></returns>
            public static string DebugViewRecord()
            {
                // Builds one line per recorded player, in list order, naming the first action
                // whose isEnable is true. With two players whose first enabled actions are Attack
                // and Guard, the result is "[0] => Attack\n[1] => Guard\n"; with no players it is
                // an empty string.
                string debugText = string.Empty;
                List<Resume.ResumeData.PlayerInformation> players = BattleUtility.Instance.Recorder.History.players;

                for (int i = 0; i < players.Count; i++)
                {
                    List<Resume.ResumeData.Action> action = players [i].action;
                    // List.Find scans from the start and stops at the earliest match, so later
                    // enabled actions of the same player are not shown.
                    Resume.ResumeData.Action actionInfo = action.Find (x => x.isEnable == true);
                    debugText = debugText + "[" + i.ToString () + "] => " + actionInfo.functionName + "\n";
                }

                return debugText;
            }
        }

        public static class CharacterModel
        {
            /// <summary>
            /// One entry per model id. Set updates state in place on the existing object, while
            /// info stays null unless other code assigns it.
            /// </summary>
            public class Log
            {
                public Log(State _state)
                {
                    state = _state;
                }

                public Next.Character.Information info { get; set; }
                public State state { get; set; }
            }

            /// <summary>
            /// Named stages of model loading, reported through Set. This class only stores them and
            /// checks no ordering between them, so a caller may move an id from Complete back to an
            /// earlier stage.
            /// </summary>
            public enum State
            {
                None,
                StartInitialization,
                ModelInitializer,
                StartFetchCharacter,
                FetchedCharacter,
                FetchedRuntimeAnimatorController,
                FetchedAnimationClips,
                OverrideController,
                Complete,
                Error
            }

            /// <summary>
            /// Shared for the whole session and never cleared by this class, so an entry stays for
            /// every id ever passed to Set until other code removes it.
            /// </summary>
            private static Dictionary<string, Log> debugStateDictionary = new Dictionary<string, Log>();

            /// <summary>
            /// Returns the same dictionary object, not a copy, so callers that modify it change
            /// what Set sees.
            /// </summary>
            public static Dictionary<string, Log> DebugStateDictionary { get { return debugStateDictionary; } }

            public static void Set(string id, State _state)
            {
                // Insert or update: an existing id keeps its Log object and its info, and only its
                // state changes, while a new id gets a fresh Log with info null. Calling Set("a",
                // StartInitialization) and then Set("a", Complete) leaves one entry for "a", in
                // Complete.
                if (debugStateDictionary.ContainsKey(id))
                {
                    debugStateDictionary[id].state = _state;
                }
                else
                {
                    debugStateDictionary.Add(id, new Log(_state));
                }
            }
        }

        public static class Cheat
        {
            /// <summary>チートするキャラクターインデックス</summary>
            public static int DebugCheatingCharacterIndex = 0;
            /// <summary>基礎ステータスをリクエストするフラグ</summary>
            public static bool DebugIsViewRequestValue { get; set; }
            /// <summary>適用する上方補正値</summary>
            public static int DebugCheatingValue = 0;

            public static void DebugSetCharacterHitPointCheatingValue(bool isPlayerSide, int value)
            {
            }

            public static void DebugSetCharacterAttackCheatingValue(bool isPlayerSide, int value)
            {
            }

            public static void DebugSetCharacterDefenceCheatingValue(bool isPlayerSide, int value)
            {
            }

            public static void DebugSetCharacterSpeedCheatingValue(bool isPlayerSide, int value)
            {
            }

            public static void DebugSetCharacterSpCheatingValue(bool isPlayerSide, int value)
            {
            }

            public static void DebugSetPlayerHitPointCheatingValue(int value)
            {
            }
            public static void DebugSetPlayerDefenseCheatingValue(int value)
            {
            }
        }

        /// <summary>
        /// debugViewType is one shared selection; assigning it replaces the previous value, so only
        /// one of these views is selected at a time.
        /// </summary>
        public static class Common
        {
            /// <summary>デバッグ表示タイプ</summary>
            public static DebugViewType debugViewType = DebugViewType.None;

            /// <summary>
            /// Declaration order sets each value's underlying integer, with None as 0; code that
            /// stores or compares these as numbers would shift if entries were inserted in the
            /// middle.
            /// </summary>
            public enum DebugViewType
            {
                None,
                CharacterStatus,
                ActiveCharacterEquipment,
                SupportCharacterEquipment,
                CharacterActiveSkill,
                CharacterSpecialActiveSkill,
                ActiveCharacterPassiveSkil,
                SupportCharacterPassiveSkil,
                PassiveSkillPlayerToPlayerSideChecker,
                PassiveSkillEnemyToEnemySideChecker,
                PassiveSkillPlayerToEnemySideChecker,
                PassiveSkillEnemyToPlayerSideChecker,
                EnemyStatus,
                EnemyActiveSkill,
                EnemySpecialActiveSkill,
                EnemyPassiveSkil,
                QuestInformation,
                DropItemView,
                AnimationClip,
                AnimationController,
                CharacterSort,
                ActiveTimer,
                EnemySchedule,
                Assistant,
                CharacterEnchant,
                EnemyEnchant,
                EnemyResist,
                DataDrainTree,
                CharacterVoice,
                EnemyVoice,
                UsedActiveSkill,
                Initialize,
                InitializeModel,
                TakedDamageLog,
                MotionLog,
                TotalDamageLog,
                CharacterModel,
                EnemyCharacterModel,
                Target,
                MultiBattleSupport,
                ClearTime,
                ArenaBattleHistory,
                EnemySkillView,
                AbilityView,
                EffectStatus,
                InitializeModelStatus
            };
        }

        public static class DropItem
        {
            /// <summary>デバッグ対象のドロップアイテムにで使用するドロップアイテムID</summary>
            public static string DebugDropItemId = string.Empty;

            /// <summary>デバッグ対象のドロップアイテムにて使用するドロップアイテムカテゴリー</summary>
            public static string DebugDropItemCategory = "12";

            /// <summary>デバッグ対象のドロップアイテムにて使用するドロップアイテムのタイプ</summary>
            public static string DebugDropItemType = "1";

            public static void DebugDropKilledItems()
            {
            }
        }

        public static class Effect
        {
            /// <summary>エネミーとプレイヤー双方の実効再生フラグ取得</summary>
            public static bool IsEnable { get { return false; } }
            /// <summary>デバッグ対象演出</summary>
            private static Type debugType = Type.None;
            /// <summary>デバッグ対象演出タイプ</summary>
            public static Type DebugType {
                get { return Type.None; } 
                set { debugType = value; }
            }

            public enum Type
            {
                /// <summary>無効</summary>
                None,
                /// <summary>ローカル時間の強制停止</summary>
                DisableLocalTimeScale
            }
        }

        /// <summary>
        /// The settings live in private static fields behind pass-through properties, so they
        /// persist until reassigned. GetTarget combines the side flag and the 1-based TargetIndex
        /// to pick a unit.
        /// </summary>
        public static class Enchants
        {
            /// <summary>プレイヤーのパーティを対象とするか</summary>
            private static bool isPlayerSide = false;
            /// <summary>対象キャラクターのインデックス</summary>
            private static int targetIndex = 1;
            /// <summary>継続時間(秒)</summary>
            private static float time = 30f;
            /// <summary>効果強度</summary>
            private static float amount = 1000f;
            /// <summary>効果の種別</summary>
            private static Constant.EnchantType enchantType = Constant.EnchantType.Damage;
            /// <summary>効果値の解釈の種類</summary>
            private static Constant.ValueType valueType = Constant.ValueType.Ratio;

            /// <summary>対象キャラクターのインデックス</summary>
            public static int TargetIndex
            {
                get { return targetIndex; }
                set { targetIndex = value; }
            }

            /// <summary>プレイヤーのパーティを対象とするフラグ</summary>
            public static bool IsPlayerSide
            {
                get { return isPlayerSide; }
                set { isPlayerSide = value; }
            }

            public static CharacterCtrl GetTarget
            {
                get
                {
                    // A negative index yields null without touching BattleParty.
                    if (targetIndex < 0)
                    {
                        return null;
                    }
                    // TargetIndex is 1-based: the default 1 reads element 0, and 3 reads element
                    // 2. IsPlayerSide picks Units over EnemyUnits, and the chosen list must hold
                    // at least TargetIndex entries or the list indexer throws.
                    return !IsPlayerSide ? BattleParty.Instance.EnemyUnits[TargetIndex-1] : BattleParty.Instance.Units[TargetIndex - 1];
                }
            }

            /// <summary>継続時間(秒)</summary>
            public static float Time
            {
                get { return time; }
                set { time = value; }
            }

            /// <summary>効果強度</summary>
            public static float Amount
            {
                get { return amount; }
                set { amount = value; }
            }

            /// <summary>効果の種別</summary>
            public static Constant.EnchantType EnchantType
            {
                get { return enchantType; }
                set { enchantType = value; }
            }

            /// <summary>効果値の解釈の種類</summary>
            public static Constant.ValueType ValueType
            {
                get { return valueType; }
                set { valueType = value; }
            }

            public static void Enchant()
            {
            }
        }

        public static class Enemy
        {
            public static void Create()
            {
                //GUI作製
                GameObject DebugButton = new GameObject("DebugPanel");
                // Adding a RectTransform to a freshly created GameObject replaces its Transform
                // with a RectTransform, which UI components need. The object is given no parent
                // here, so it sits at the scene root.
                RectTransform rectTrans = DebugButton.AddComponent<RectTransform>();

                CanvasRenderer canvasRenderer = DebugButton.AddComponent<CanvasRenderer>();
            }
        }

        /// <summary>
        /// These four static properties are the enemy skill window's selection state. Buttons built
        /// in WidgetTool.Create write them, and its text fields and fire button read them, so the
        /// selection persists across frames and across window instances.
        /// </summary>
        public static class EnemyScheduler
        {
            /// <summary>デバッグ対象となるスキルインデックス</summary>
            public static int SkillIndex { get; set; }

            /// <summary>デバッグ対象となるスキル</summary>
            public static BattleDataSkill TargetSkill { get; set; }

            /// <summary>デバッグ対象に設定されたキャラクターインデックス</summary>
            public static int TargetIndex { get; set; }

            /// <summary>デバッグ対象のキャラクター情報</summary>
            public static CharacterCtrl TargetCharacter { get; set; }

            /// <summary>
            /// IMGUI window for picking an enemy and one of its skills and firing it. Create builds
            /// the widget tree and Show draws it, so Root has to be given a tree before Show runs
            /// with IsEnable true.
            /// </summary>
            public class WidgetTool
            {
                private Rect clientRect;

                public WidgetTool()
                {
                    // The window starts at x 64, y 0 with a size of 512 by 240; Show stores the
                    // rectangle GUILayout.Window returns, so later moves and size changes replace
                    // this start value.
                    clientRect = new Rect(new Vector2(64, 0), new Vector2(512, 240));
                }

                public bool IsEnable { get; set; }

                public IWidget Root { get; set; }

                /// <summary>
                /// Static, so the widget tree does not belong to any WidgetTool instance. Each
                /// control's closure reads and writes the static selection properties, and that is
                /// how the buttons, text fields and fire button share state.
                /// </summary>
                public static IWidget Create()
                {
                    IWidget root = null;

                    root = Widget.Create(
                        isEnabled: true,
                        isExpanded: true
                    );

                    root[""] = Button(
                        text: "初期化処理を行います",
                        click: () =>
                        {
                            // Resets both indices to 0. When enemies exist, it selects the first
                            // enemy and, if that enemy has skills, its first skill. With no
                            // enemies, TargetCharacter and TargetSkill keep whatever they held
                            // before.
                            TargetIndex = 0;
                            SkillIndex = 0;
                            if (0 < BattleParty.Instance.EnemyUnits.Count)
                            {
                                TargetCharacter = BattleParty.Instance.EnemyUnits[0];
                                if (0 < TargetCharacter.EnemyProperty.EnemySkillSet.Count)
                                {
                                    TargetSkill = TargetCharacter.EnemyProperty.EnemySkillSet[0];
                                }
                            }
                        }
                    );

                    // Display only: the enemy's name is read each frame, the field shows an empty
                    // string while nothing is selected, and the set callback ignores typed text.
                    root["対象"] = TextField(
                        get: () =>
                        {
                            if (TargetCharacter != null && TargetCharacter.Status != null)
                            {
                                return TargetCharacter.Status.Name;
                            }

                            return string.Empty;
                        },
                        set: (x) =>
                        {
                        }
                    );

                    root["対象"] = HorizonalButton(
                        click: new Dictionary<string, Action>
                        {
                            {
                                "<",
                                () => {
                                    // Step back one enemy, clamped at 0, so pressing "<" at index
                                    // 0 leaves it at 0.
                                    TargetIndex--;
                                    TargetIndex = Math.Max (TargetIndex, 0);
                                    if (0 < BattleParty.Instance.EnemyUnits.Count)
                                    {
                                        TargetCharacter = BattleParty.Instance.EnemyUnits[TargetIndex];
                                    }
                                }
                            },
                            {
                                ">",
                                () => {
                                    // Step forward, clamped to the last enemy: with 3 enemies and
                                    // index 2 the index stays 2. With no enemies the clamp gives
                                    // -1 and the guard below skips the selection; a later "<"
                                    // press brings the index back to 0.
                                    TargetIndex++;
                                    TargetIndex = Math.Min (TargetIndex, BattleParty.Instance.EnemyUnits.Count - 1);
                                    if (0 < BattleParty.Instance.EnemyUnits.Count)
                                    {
                                        TargetCharacter = BattleParty.Instance.EnemyUnits[TargetIndex];
                                    }
                                }
                            }
                        }
                    );

                    root["スキル"] = TextField(
                        get: () =>
                        {
                            // Shows the skill name only when the enemy, its EnemyProperty, its
                            // Status and that status's NormalSkillData are all non-null; otherwise
                            // it shows an empty string.
                            if (TargetCharacter != null && TargetCharacter.EnemyProperty != null && TargetCharacter.Status != null && TargetCharacter.Status.NormalSkillData != null && TargetSkill != null)
                            {
                                return TargetSkill.Name;
                            }

                            return string.Empty;
                        },
                        set: (x) =>
                        {
                        }
                    );

                    root["スキル"] = HorizonalButton(
                        click: new Dictionary<string, Action>
                        {
                            {
                                "<",
                                () => {
                                    // Same clamping as the enemy arrows, applied to the selected
                                    // enemy's EnemySkillSet: with 4 skills, ">" at index 3 stays
                                    // at 3, and "<" at 0 stays at 0.
                                    SkillIndex--;
                                    SkillIndex = Math.Max (SkillIndex, 0);
                                    if (0 < TargetCharacter.EnemyProperty.EnemySkillSet.Count)
                                    {
                                        TargetSkill = TargetCharacter.EnemyProperty.EnemySkillSet[SkillIndex];
                                    }
                                }
                            },
                            {
                                ">",
                                () => {
                                    SkillIndex++;
                                    SkillIndex = Math.Min (SkillIndex, TargetCharacter.EnemyProperty.EnemySkillSet.Count - 1);
                                    if (0 < TargetCharacter.EnemyProperty.EnemySkillSet.Count)
                                    {
                                        TargetSkill = TargetCharacter.EnemyProperty.EnemySkillSet[SkillIndex];
                                    }
                                }
                            }
                        }
                    );

                    root["スキル"] = Button(
                        text: "発動",
                        click: () =>
                        {
                            // Overwrites the enemy's normal skill with the chosen one and sets its
                            // SP value to 5 before raising the skill attack event, so the event
                            // runs with the chosen skill already in place on the status.
                            if (TargetCharacter != null && TargetCharacter.EnemyProperty != null && TargetSkill != null)
                            {
                                TargetCharacter.Status.NormalSkillData = TargetSkill;
                                TargetCharacter.Status.SP.Value = 5;
                                TargetCharacter.OnSkillAttackEvent.OnExecute();
                            }
                        }
                    );

                    return root;
                }

                public void Show(int instanceId)
                {
                    // A disabled window returns before GUILayout.Window is called, so nothing is
                    // drawn for this id in that pass.
                    if (IsEnable == false)
                    {
                        return;
                    }

                    // GUILayout.Window returns the rectangle after any dragging in this pass, and
                    // storing it back is what keeps the new position across frames. instanceId
                    // must be unique among the windows drawn in the same pass.
                    clientRect = GUILayout.Window(
                        instanceId,
                        clientRect,
                        (id) =>
                        {
                            GUILayout.BeginHorizontal();
                            {
                                var title = new GUIContent("エネミースキル デバッグ");
                                // The label width is measured with the current skin so the title
                                // fits its text exactly.
                                var size = GUI.skin.label.CalcSize(title);
                                GUILayout.Label(title, GUILayout.Width(size.x));
                            }
                            GUILayout.EndHorizontal();

                            // Draws every widget in the tree built by Create, so Root must already
                            // be set.
                            Root.Traverse();

                            // Called after the controls so they still receive their clicks; with
                            // no rectangle given, the whole window acts as the drag handle.
                            GUI.DragWindow();
                        },
                        GUIContent.none,
                        GUI.skin.box
                    );

                    // Keeps the window's top-left corner at or beyond the screen origin, so
                    // dragging it to x -30 stores 0. The right and bottom edges are not limited.
                    clientRect.x = clientRect.x < 0 ? 0 : clientRect.x;
                    clientRect.y = clientRect.y < 0 ? 0 : clientRect.y;
                }

                private static IWidget Button(string text, Action click)
                {
                    return Widget.Create(
                        isEnabled: true,
                        isExpanded: true,
                        paint: _ =>
                        {
                            // GUILayout.Button is true only in the event pass where the click
                            // lands, so click runs once per press and not every frame.
                            if (GUILayout.Button(text))
                            {
                                click();
                            }
                        }
                    );
                }

                private static IWidget TextField(Func<string> get, Action<string> set)
                {
                    // lastValue starts as the getter's value when the widget is built.
                    var lastValue = get();
                    return Widget.Create(
                        isEnabled: true,
                        isExpanded: true,
                        paint: _ =>
                        {
                            // Each paint draws the getter's current value, and set is called only
                            // when the returned text differs from the last value seen. Typing
                            // changes it, but so does the getter itself changing, for example
                            // after another enemy is selected, so set can also run without any
                            // typing.
                            var value = GUILayout.TextField(get());
                            if (value != lastValue)
                            {
                                lastValue = value;
                                set(value);
                            }
                        }
                    );
                }

                private static IWidget HorizonalButton(Dictionary<string, Action> click)
                {
                    return Widget.Create(
                        isEnabled: true,
                        isExpanded: true,
                        paint: _ =>
                        {
                            GUILayout.BeginHorizontal();
                            // Draws one button per dictionary entry, side by side, in the
                            // dictionary's enumeration order; the pressed entry's action runs
                            // during that event.
                            foreach (var item in click)
                            {
                                if (GUILayout.Button(item.Key))
                                {
                                    item.Value();
                                }
                            }
                            GUILayout.EndHorizontal();
                        }
                    );
                }
            }
        }

        /// <summary>
        /// Request inputs held as raw strings, each starting at "0"; readers must parse them.
        /// </summary>
        public static class MultiBattle
        {
            /// <summary>リクエストに設定するダメージ値</summary>
            public static string debugDamageValue = "0";
            /// <summary>リクエストに設定するバフ効果量</summary>
            public static string multiBattleDebugBuffId = "0";
            /// <summary>リクエスト対象のユーザID</summary>
            public static string multiBattleDebugUserId = "0";

            public static void MultiBattleTestDamage(int type)
            {
            }

            public static void MultiBattleTestBuff(int type)
            {
            }
        }

        public static class PassiveSkill
        {
            /// <summary>パッシブスキルタイプ</summary>
            public static Constant.SkillCategory AbillityType = Constant.SkillCategory.Leader;
            /// <summary>プレイヤーのパーティを対象とするか</summary>
            public static bool IsPlayerSide = true;
            /// <summary>追加エンチャント</summary>
            public static BattleDataSkillEffect DummyData;
            /// <summary>効果の上書きを行うか</summary>
            public static bool IsOverride = true;
            /// <summary>エンチャントの種類</summary>
            public static Constant.EnchantType EnchantType
            {
                // The four properties here all forward to DummyData. While DummyData is null, each
                // getter returns a fixed fallback and each setter discards the value, so setting
                // EnchantValue to 50 and reading it back gives 0. DummyData has to be assigned
                // first. The literal 0 converts implicitly to any enum.
                get { return DummyData != null ? DummyData.EnchantType : 0; }
                set
                {
                    if (DummyData != null)
                    {
                        DummyData.EnchantType = value;
                    }
                }
            }
            /// <summary>エンチャント値</summary>
            public static float EnchantValue
            {
                get { return DummyData != null ? DummyData.EnchantValue : 0.0f; }
                set
                {
                    if (DummyData != null)
                    {
                        DummyData.EnchantValue = value;
                    }
                }
            }

            /// <summary>エンチャント値の解釈の種類</summary>
            public static Constant.ValueType EnchantValueType
            {
                get { return DummyData != null ? DummyData.EnchantValueType : Constant.ValueType.Original; }
                set
                {
                    if (DummyData != null)
                    {
                        DummyData.EnchantValueType = value;
                    }
                }
            }

            /// <summary>対象範囲</summary>
            public static Constant.SkillRange Range
            {
                get { return DummyData != null ? DummyData.Range : Constant.SkillRange.Self; }
                set
                {
                    if (DummyData != null)
                    {
                        DummyData.Range = value;
                    }
                }
            }

            /// <summary>キャラクターインデックス</summary>
            public static int CharacterIndex;

            public static void Create()
            {
            }

            /// <summary>
            /// IMGUI window that lets the user pick a unit and an ability category. The selection
            /// lives in this instance's fields, and GetAbility turns that selection into the
            /// matching ability list.
            /// </summary>
            public class WidgetTool
            {
                /// <summary>対象キャラクターインデックス</summary>
                private int index;
                private Vector2 scrollPosition = Vector2.zero;
                /// <summary>プレイヤーのパーティを対象とするか</summary>
                private bool isPlayerSide = true;
                /// <summary>アビリティカテゴリー</summary>
                private Constant.SkillCategory skillCategory = Constant.SkillCategory.Leader;

                /// <summary>Rectオブジェクト</summary>
                private Rect clientRect = new Rect(0, 0, 0, 0);

                public WidgetTool()
                {
                    clientRect = new Rect(new Vector2(64, 0), new Vector2(512, 240));
                }

                public bool IsEnable { get; set; }

                public List<PassiveSkillCollection> GetAbility()
                {
                    //対象キャラクター検索
                    List<CharacterCtrl> units = isPlayerSide ? BattleParty.Instance.Units : BattleParty.Instance.EnemyUnits;
                    // Looks the unit up by Status.Index, not by list position, and takes the first
                    // match on the chosen side. With index 2 on the player side, it returns the
                    // first unit in Units whose Status.Index is 2, skipping null units and units
                    // without a Status.
                    CharacterCtrl character = units.Find(x => x != null && x.Status != null && x.Status.Index == index);
                    if (character != null)
                    {
                        // Each listed category maps to its list on the unit's Status. Any other
                        // category falls out of the switch and gives null, the same result as when
                        // no unit matches.
                        switch (skillCategory)
                        {
                            case Constant.SkillCategory.Leader:
                                return character.Status.LeaderAbillityData;

                            case Constant.SkillCategory.Haty:
                                return character.Status.HartyAbillity;

                            case Constant.SkillCategory.Equipment:
                                return character.Status.EquipmentAbillityData;

                            case Constant.SkillCategory.Support:
                                return character.Status.SupportAbillityData;
                        }
                    }
                    return null;
                }

                /// <summary>
                /// アビリティ情報を表示するWindow.
                /// </summary>
                public void Window(int instanceId)
                {
                    // Rebuilds the whole layout in every pass: the title, one button per player
                    // unit and per enemy, then the category buttons and a close button. Clicks
                    // only change the fields that GetAbility reads.
                    clientRect = GUILayout.Window(instanceId, clientRect, id => {
                        //タイトル
                        GUILayout.BeginHorizontal();
                        GUIContent title = new GUIContent("アビリティ デバッグ表示");
                        Vector2 size = GUI.skin.label.CalcSize(title);
                        GUILayout.Label(title, GUILayout.Width(size.x));
                        GUILayout.EndHorizontal();

                        GUILayout.BeginVertical();
                        {
                            GUIContent targetText = new GUIContent("対象のソウル");
                            Vector2 targetSize = GUI.skin.label.CalcSize(targetText);
                            GUILayout.Label(targetText, GUILayout.Width(targetSize.x));
                            // A player button stores that unit's Status.Index and switches the
                            // side to player; units with no Status get no button.
                            BattleParty.Instance.Units.ForEach(x =>
                            {
                                if (x != null && x.Status != null)
                                {
                                    GUIContent label = new GUIContent(x.Status.Name); //ラベル入れる
                                    Vector2 labelSize = GUI.skin.label.CalcSize(label);
                                    if (GUILayout.Button(x.Status.Name)) //ループで作る
                                    {
                                        index = x.Status.Index;
                                        isPlayerSide = true;
                                    }
                                }
                            });
                            GUIContent targetTextEnemy = new GUIContent("対象のエネミー");
                            Vector2 targetSizeEnemy = GUI.skin.label.CalcSize(targetTextEnemy);
                            GUILayout.Label(targetTextEnemy, GUILayout.Width(targetSizeEnemy.x));
                            // Enemy buttons do the same but switch the side to enemy, so one
                            // Status.Index value can refer to either party depending on which
                            // button was pressed last.
                            BattleParty.Instance.EnemyUnits.ForEach(x =>
                            {
                                if (x != null && x.Status != null)
                                {
                                    GUIContent label = new GUIContent(x.Status.Name); //ラベル入れる
                                    Vector2 labelSize = GUI.skin.label.CalcSize(label);
                                    if (GUILayout.Button(x.Status.Name)) //ループで作る
                                    {
                                        index = x.Status.Index;
                                        isPlayerSide = false;
                                    }
                                }
                            });
                        }

                        {
                            GUIContent categoryText = new GUIContent("対象のアビリティ"); //ラベル入れる
                            Vector2 categorySize = GUI.skin.label.CalcSize(categoryText);
                            GUILayout.Label(categoryText, GUILayout.Width(categorySize.x));
                            // Each category button replaces the previous choice, so only the last
                            // one pressed affects GetAbility.
                            if (GUILayout.Button("リーダーアビリティ"))
                            {
                                skillCategory = Constant.SkillCategory.Leader;
                            }
                            if (GUILayout.Button("サポートアビリティ"))
                            {
                                skillCategory = Constant.SkillCategory.Support;
                            }
                            if (GUILayout.Button("ハーティアビリティ"))
                            {
                                skillCategory = Constant.SkillCategory.Haty;
                            }
                            if (GUILayout.Button("アームドアビリティ"))
                            {
                                skillCategory = Constant.SkillCategory.Equipment;
                            }

                            // Closing sets the shared Common.debugViewType to None. This method
                            // reads neither that value nor IsEnable, so hiding the window is up to
                            // the code that calls Window.
                            if (GUILayout.Button("閉じる"))
                            {
                                Common.debugViewType = Common.DebugViewType.None;
                            }
                        }

                        GUILayout.EndVertical();
                        GUI.DragWindow();
                    }, GUIContent.none, GUI.skin.box);

                    // Same clamp as the enemy skill window: only a negative x or y is pulled back
                    // to 0.
                    clientRect.x = clientRect.x < 0 ? 0 : clientRect.x;
                    clientRect.y = clientRect.y < 0 ? 0 : clientRect.y;
                }
            }
        }

        /// <summary>
        /// The listener is private and nested, so only code inside Quest can create one to receive
        /// quest end results or failure codes.
        /// </summary>
        public static class Quest
        {
            /// <summary>外部クエスト情報を取得</summary>
            private class QuestEndRequestListener : Network.QuestEndListener.IEventListener
            {
                public void OnQuestEnd(Network.QuestEndResponse response)
                {
                }

                public void OnQuestEndFailed(string errorCode)
                {
                }
            }

            /// <summary>クエスト情報を更新するウェーブインデックス</summary>
            public static string DebugWaveIndex = "1";
            /// <summary>敵情報を更新するキャラクターインデックス</summary>
            public static string DebugEnemyId = "0";
            /// <summary>キャラクターのレベル</summary>
            public static string DebugLevel = "1";
            /// <summary>キャラクターの最大レベル</summary>
            public static string DebugMaxLevel = "1";
            /// <summary>キャラクターのレベル上限</summary>
            public static string DebugLevelUpValue = "0";
            public static string DebugLevelUpSpan = "0";
            /// <summary>キャラクター配置位置X</summary>
            public static string DebugPositionX = "0";
            /// <summary>キャラクター配置位置Y</summary>
            public static string DebugPositionY = "0";
            /// <summary>怯みゲージ上昇量</summary>
            public static string DebugFlinchingAmount = "0";
            /// <summary>使用するエネミーパターンID</summary>
            public static string DebugEnemyPatternId = string.Empty;
            /// <summary>クリア条件スクリプト</summary>
            public static string DebugScript = "return true;";

            public static void DebugQuestClear()
            {
            }
        }

        public static class Sound
        {
            /// <summary>再生するサウンドID</summary>
            public static string DebugSoundId = "0";
        }
        #endregion For Battle Stage
    }
}
