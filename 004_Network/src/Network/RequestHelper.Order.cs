#pragma warning disable
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Model;
using Model.Master;
using ModelsUtil;
namespace Network
{
	public partial class RequestHelper
	{
        public static partial class Orders
        {

		/// <summary>
		/// クエスト表示情報
		/// </summary>
		public partial class QuestGroup : IOrder
        {
            /// <summary>
            /// String-id overload. The callback is stored before the id check, so a null id list
            /// still gives an order with a usable callback.
            /// </summary>
            public QuestGroup(Action<List<ParsedQuestGroup>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                // Only a non-null sequence is converted. Passing null skips
                // ModelsHelper.StringToInt64 entirely and leaves IdList as it was.
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long-id overload. It has the same shape as the string one but no conversion step.
            /// </summary>
            public QuestGroup(Action<List<ParsedQuestGroup>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    // This is a plain reference assignment, so the caller's sequence is kept
                    // rather than copied. Later changes the caller makes to that array or list
                    // show up whenever IdList is enumerated.
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Constant tag tied to this class. It never depends on the callback or the ids held.
            /// </summary>
            public ModelType ModelType { get { return ModelType.QuestGroup; } }
        }

		/// <summary>
		/// クエストミッションマスタ
		/// </summary>
		public class QuestMission : IOrder
        {
            /// <summary>
            /// Callback typed to ParsedQuestMission lists. Because it is a public field, it stays
            /// null when the parameterless constructor is used and nothing assigns it afterwards.
            /// </summary>
            public Action<List<ParsedQuestMission>> OnGot;
            /// <summary>
            /// Numeric ids held as an IEnumerable&lt;long&gt;. It stays null unless a constructor
            /// or an object initializer sets it.
            /// </summary>
            public IEnumerable<long> IdList;
            /// <summary>
            /// Leaves both fields at null, which lets callers set them with an object initializer
            /// instead.
            /// </summary>
            public QuestMission()
            {
            }
            /// <summary>
            /// Callback-only overload; IdList stays null.
            /// </summary>
            public QuestMission(Action<List<ParsedQuestMission>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// Two overloads take an id sequence, one of strings and one of longs. A bare null
            /// literal as the second argument matches both, and the call does not compile. Write a
            /// typed null such as (IEnumerable&lt;long&gt;)null, or use the one-argument
            /// constructor.
            /// </summary>
            public QuestMission(Action<List<ParsedQuestMission>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// With a long sequence, the argument becomes IdList as is, with no parsing.
            /// </summary>
            public QuestMission(Action<List<ParsedQuestMission>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Reports ModelType.QuestMission whatever the state of the fields.
            /// </summary>
            public ModelType ModelType { get { return ModelType.QuestMission; } }
        }

		/// <summary>
		/// 受注限定クエスト情報
		/// </summary>
		public class QuestOrder : IOrder
        {
            /// <summary>
            /// Receives the parsed QuestOrder records. Nothing in this class invokes it; it is only
            /// held here.
            /// </summary>
            public Action<List<ParsedQuestOrder>> OnGot;
            /// <summary>
            /// Stays null for the first two constructors and for the overloads below when they are
            /// given null.
            /// </summary>
            public IEnumerable<long> IdList;
            public QuestOrder()
            {
            }
            public QuestOrder(Action<List<ParsedQuestOrder>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// Example: new QuestOrder(cb, new[] { "5", "9" }) picks this overload because the
            /// element type is string. The array goes to ModelsHelper.StringToInt64, and the
            /// sequence it returns becomes IdList.
            /// </summary>
            public QuestOrder(Action<List<ParsedQuestOrder>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Example: new QuestOrder(cb, new long[] { 5, 9 }) picks this overload, and IdList
            /// then enumerates 5 and 9 in that order.
            /// </summary>
            public QuestOrder(Action<List<ParsedQuestOrder>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Fixed tag matching the class name; the fields have no effect on it.
            /// </summary>
            public ModelType ModelType { get { return ModelType.QuestOrder; } }
        }

		/// <summary>
		/// クエストリザルトランク設定
		/// </summary>
		public class QuestResultRank : IOrder
        {
            /// <summary>
            /// No constructor checks this callback for null. A null callback passed in is stored as
            /// null.
            /// </summary>
            public Action<List<ParsedQuestResultRank>> OnGot;
            public IEnumerable<long> IdList;
            public QuestResultRank()
            {
            }
            /// <summary>
            /// Single-argument form that leaves IdList unset.
            /// </summary>
            public QuestResultRank(Action<List<ParsedQuestResultRank>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// The null guard below applies only to the id sequence, not to the callback.
            /// </summary>
            public QuestResultRank(Action<List<ParsedQuestResultRank>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    // Whatever ModelsHelper.StringToInt64 returns for the given strings is what
                    // later readers of IdList enumerate.
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Stores the given long sequence by reference.
            /// </summary>
            public QuestResultRank(Action<List<ParsedQuestResultRank>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Constant QuestResultRank tag.
            /// </summary>
            public ModelType ModelType { get { return ModelType.QuestResultRank; } }
        }

		/// <summary>
		/// クエストリザルト報酬マスター
		/// </summary>
		public class QuestReward : IOrder
        {
            /// <summary>
            /// Callback for ParsedQuestReward lists, settable after construction because it is a
            /// public field.
            /// </summary>
            public Action<List<ParsedQuestReward>> OnGot;
            public IEnumerable<long> IdList;
            public QuestReward()
            {
            }
            /// <summary>
            /// Callback only, with no ids.
            /// </summary>
            public QuestReward(Action<List<ParsedQuestReward>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String ids are converted once, here in the constructor. Assigning IdList directly
            /// afterwards bypasses the conversion and must already be a long sequence.
            /// </summary>
            public QuestReward(Action<List<ParsedQuestReward>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// An empty long sequence is not null, so it is stored as an empty IdList rather than
            /// left unset.
            /// </summary>
            public QuestReward(Action<List<ParsedQuestReward>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Always ModelType.QuestReward.
            /// </summary>
            public ModelType ModelType { get { return ModelType.QuestReward; } }
        }

		/// <summary>
		/// クエストシーン情報
		/// </summary>
		public class QuestScene : IOrder
        {
            /// <summary>
            /// Typed to ParsedQuestScene, so a callback for another record type does not compile
            /// here.
            /// </summary>
            public Action<List<ParsedQuestScene>> OnGot;
            /// <summary>
            /// Optional ids; null means no ids were supplied.
            /// </summary>
            public IEnumerable<long> IdList;
            public QuestScene()
            {
            }
            public QuestScene(Action<List<ParsedQuestScene>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String-id form; the conversion happens only when the argument is non-null.
            /// </summary>
            public QuestScene(Action<List<ParsedQuestScene>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long-id form; the argument is stored without conversion.
            /// </summary>
            public QuestScene(Action<List<ParsedQuestScene>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Constant QuestScene tag.
            /// </summary>
            public ModelType ModelType { get { return ModelType.QuestScene; } }
        }

		/// <summary>
		/// クエストシーンドロップ確率情報
		/// </summary>
		public class QuestSceneDropChance : IOrder
        {
            /// <summary>
            /// Callback receiving ParsedQuestSceneDropChance records.
            /// </summary>
            public Action<List<ParsedQuestSceneDropChance>> OnGot;
            public IEnumerable<long> IdList;
            public QuestSceneDropChance()
            {
            }
            /// <summary>
            /// Use this constructor when no ids are needed; IdList stays null.
            /// </summary>
            public QuestSceneDropChance(Action<List<ParsedQuestSceneDropChance>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// Calling this with a null string sequence gives the same object state as the
            /// one-argument constructor.
            /// </summary>
            public QuestSceneDropChance(Action<List<ParsedQuestSceneDropChance>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Calling this with a null long sequence also leaves IdList at null, matching the
            /// one-argument form.
            /// </summary>
            public QuestSceneDropChance(Action<List<ParsedQuestSceneDropChance>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Tag for scene drop chance data.
            /// </summary>
            public ModelType ModelType { get { return ModelType.QuestSceneDropChance; } }
        }

		/// <summary>
		/// クエストウェーブ情報
		/// </summary>
		public class QuestWave : IOrder
        {
            /// <summary>
            /// Callback for ParsedQuestWave lists.
            /// </summary>
            public Action<List<ParsedQuestWave>> OnGot;
            public IEnumerable<long> IdList;
            public QuestWave()
            {
            }
            public QuestWave(Action<List<ParsedQuestWave>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// Converts string ids through ModelsHelper.StringToInt64 before storing them.
            /// </summary>
            public QuestWave(Action<List<ParsedQuestWave>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long ids are kept exactly as passed, with the same reference.
            /// </summary>
            public QuestWave(Action<List<ParsedQuestWave>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Reports ModelType.QuestWave.
            /// </summary>
            public ModelType ModelType { get { return ModelType.QuestWave; } }
        }

		/// <summary>
		/// クエストウェーブ敵キャラ情報
		/// </summary>
		public class QuestWaveEnemy : IOrder
        {
            /// <summary>
            /// Callback for ParsedQuestWaveEnemy lists; it may be null.
            /// </summary>
            public Action<List<ParsedQuestWaveEnemy>> OnGot;
            public IEnumerable<long> IdList;
            public QuestWaveEnemy()
            {
            }
            public QuestWaveEnemy(Action<List<ParsedQuestWaveEnemy>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// The string path is the only one here that calls into ModelsHelper.
            /// </summary>
            public QuestWaveEnemy(Action<List<ParsedQuestWaveEnemy>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// No parsing on the long path, so any long value, including zero or a negative one, is
            /// stored as given.
            /// </summary>
            public QuestWaveEnemy(Action<List<ParsedQuestWaveEnemy>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Constant QuestWaveEnemy tag.
            /// </summary>
            public ModelType ModelType { get { return ModelType.QuestWaveEnemy; } }
        }

		/// <summary>
		/// クエストウェーブ敵キャラドロップ情報
		/// </summary>
		public class QuestWaveEnemyDrop : IOrder
        {
            /// <summary>
            /// Callback for ParsedQuestWaveEnemyDrop lists.
            /// </summary>
            public Action<List<ParsedQuestWaveEnemyDrop>> OnGot;
            public IEnumerable<long> IdList;
            public QuestWaveEnemyDrop()
            {
            }
            public QuestWaveEnemyDrop(Action<List<ParsedQuestWaveEnemyDrop>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// The overload is chosen at compile time by the element type of the sequence argument.
            /// </summary>
            public QuestWaveEnemyDrop(Action<List<ParsedQuestWaveEnemyDrop>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Example: passing a List&lt;long&gt; holding 1 and 2 makes IdList refer to that same
            /// list, so a 3 added to the list afterwards is also enumerated.
            /// </summary>
            public QuestWaveEnemyDrop(Action<List<ParsedQuestWaveEnemyDrop>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Tag for enemy drop data.
            /// </summary>
            public ModelType ModelType { get { return ModelType.QuestWaveEnemyDrop; } }
        }

		/// <summary>
		/// ランク経験値量
		/// </summary>
		public class RankExp : IOrder
        {
            /// <summary>
            /// Callback for ParsedRankExp lists.
            /// </summary>
            public Action<List<ParsedRankExp>> OnGot;
            public IEnumerable<long> IdList;
            /// <summary>
            /// Both fields start null.
            /// </summary>
            public RankExp()
            {
            }
            public RankExp(Action<List<ParsedRankExp>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String ids are parsed here; a null sequence is skipped.
            /// </summary>
            public RankExp(Action<List<ParsedRankExp>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long ids are stored directly.
            /// </summary>
            public RankExp(Action<List<ParsedRankExp>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Always ModelType.RankExp.
            /// </summary>
            public ModelType ModelType { get { return ModelType.RankExp; } }
        }

		/// <summary>
		/// ランキング情報
		/// </summary>
		public class Ranking : IOrder
        {
            /// <summary>
            /// Callback for ParsedRanking lists.
            /// </summary>
            public Action<List<ParsedRanking>> OnGot;
            public IEnumerable<long> IdList;
            public Ranking()
            {
            }
            public Ranking(Action<List<ParsedRanking>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// The callback is assigned unconditionally, then the ids only if present.
            /// </summary>
            public Ranking(Action<List<ParsedRanking>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Duplicate ids in the long sequence are kept as given, because nothing here filters
            /// them.
            /// </summary>
            public Ranking(Action<List<ParsedRanking>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Constant Ranking tag.
            /// </summary>
            public ModelType ModelType { get { return ModelType.Ranking; } }
        }

		/// <summary>
		/// ランキング報酬
		/// </summary>
		public class RankingReward : IOrder
        {
            /// <summary>
            /// Callback for ParsedRankingReward lists.
            /// </summary>
            public Action<List<ParsedRankingReward>> OnGot;
            public IEnumerable<long> IdList;
            public RankingReward()
            {
            }
            public RankingReward(Action<List<ParsedRankingReward>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String ids go through ModelsHelper.StringToInt64 only when non-null.
            /// </summary>
            public RankingReward(Action<List<ParsedRankingReward>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long ids are kept without copying.
            /// </summary>
            public RankingReward(Action<List<ParsedRankingReward>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Reports ModelType.RankingReward.
            /// </summary>
            public ModelType ModelType { get { return ModelType.RankingReward; } }
        }

		/// <summary>
		/// ランキング報酬詳細
		/// </summary>
		public class RankingRewardDetail : IOrder
        {
            /// <summary>
            /// Callback for ParsedRankingRewardDetail lists.
            /// </summary>
            public Action<List<ParsedRankingRewardDetail>> OnGot;
            public IEnumerable<long> IdList;
            public RankingRewardDetail()
            {
            }
            public RankingRewardDetail(Action<List<ParsedRankingRewardDetail>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// Same null guard as the other string overloads: the conversion is skipped for null.
            /// </summary>
            public RankingRewardDetail(Action<List<ParsedRankingRewardDetail>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long sequence is stored by reference when non-null.
            /// </summary>
            public RankingRewardDetail(Action<List<ParsedRankingRewardDetail>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Tag for ranking reward detail data.
            /// </summary>
            public ModelType ModelType { get { return ModelType.RankingRewardDetail; } }
        }

		/// <summary>
		/// 新規登録時プレゼント
		/// </summary>
		public class RegisterBonus : IOrder
        {
            /// <summary>
            /// Callback for ParsedRegisterBonus lists.
            /// </summary>
            public Action<List<ParsedRegisterBonus>> OnGot;
            public IEnumerable<long> IdList;
            public RegisterBonus()
            {
            }
            public RegisterBonus(Action<List<ParsedRegisterBonus>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String-id overload with conversion.
            /// </summary>
            public RegisterBonus(Action<List<ParsedRegisterBonus>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long-id overload without conversion.
            /// </summary>
            public RegisterBonus(Action<List<ParsedRegisterBonus>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Constant RegisterBonus tag.
            /// </summary>
            public ModelType ModelType { get { return ModelType.RegisterBonus; } }
        }

		/// <summary>
		/// 異常状態抵抗率設定
		/// </summary>
		public class Resist : IOrder
        {
            /// <summary>
            /// Callback for ParsedResist lists.
            /// </summary>
            public Action<List<ParsedResist>> OnGot;
            public IEnumerable<long> IdList;
            public Resist()
            {
            }
            public Resist(Action<List<ParsedResist>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String ids are converted; null leaves IdList null.
            /// </summary>
            public Resist(Action<List<ParsedResist>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long ids are stored as given.
            /// </summary>
            public Resist(Action<List<ParsedResist>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Always ModelType.Resist.
            /// </summary>
            public ModelType ModelType { get { return ModelType.Resist; } }
        }

		/// <summary>
		/// 異常状態抵抗率グループ
		/// </summary>
		public class ResistGroup : IOrder
        {
            /// <summary>
            /// Callback for ParsedResistGroup lists.
            /// </summary>
            public Action<List<ParsedResistGroup>> OnGot;
            public IEnumerable<long> IdList;
            public ResistGroup()
            {
            }
            public ResistGroup(Action<List<ParsedResistGroup>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// A null argument skips both the conversion and the assignment.
            /// </summary>
            public ResistGroup(Action<List<ParsedResistGroup>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// A non-null long sequence becomes IdList directly.
            /// </summary>
            public ResistGroup(Action<List<ParsedResistGroup>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Tag for resist group data.
            /// </summary>
            public ModelType ModelType { get { return ModelType.ResistGroup; } }
        }

		/// <summary>
		/// ResultCode
		/// </summary>
		public class ResultCode : IOrder
        {
            /// <summary>
            /// Callback for ParsedResultCode lists.
            /// </summary>
            public Action<List<ParsedResultCode>> OnGot;
            public IEnumerable<long> IdList;
            public ResultCode()
            {
            }
            public ResultCode(Action<List<ParsedResultCode>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String-id form, converted through ModelsHelper.
            /// </summary>
            public ResultCode(Action<List<ParsedResultCode>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long-id form, stored unchanged.
            /// </summary>
            public ResultCode(Action<List<ParsedResultCode>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Constant ResultCode tag.
            /// </summary>
            public ModelType ModelType { get { return ModelType.ResultCode; } }
        }

		/// <summary>
		/// ショップ回数リセット
		/// </summary>
		public class ShopCountReset : IOrder
        {
            /// <summary>
            /// Callback for ParsedShopCountReset lists.
            /// </summary>
            public Action<List<ParsedShopCountReset>> OnGot;
            public IEnumerable<long> IdList;
            public ShopCountReset()
            {
            }
            public ShopCountReset(Action<List<ParsedShopCountReset>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// Converts string ids when they are present.
            /// </summary>
            public ShopCountReset(Action<List<ParsedShopCountReset>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Keeps long ids when they are present.
            /// </summary>
            public ShopCountReset(Action<List<ParsedShopCountReset>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Reports ModelType.ShopCountReset.
            /// </summary>
            public ModelType ModelType { get { return ModelType.ShopCountReset; } }
        }

		/// <summary>
		/// ショップ通貨（課金）情報
		/// </summary>
		public class ShopCurrency : IOrder
        {
            /// <summary>
            /// Callback for ParsedShopCurrency lists.
            /// </summary>
            public Action<List<ParsedShopCurrency>> OnGot;
            public IEnumerable<long> IdList;
            public ShopCurrency()
            {
            }
            public ShopCurrency(Action<List<ParsedShopCurrency>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String ids are parsed through ModelsHelper.StringToInt64.
            /// </summary>
            public ShopCurrency(Action<List<ParsedShopCurrency>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long ids are stored without parsing.
            /// </summary>
            public ShopCurrency(Action<List<ParsedShopCurrency>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Tag for shop currency data.
            /// </summary>
            public ModelType ModelType { get { return ModelType.ShopCurrency; } }
        }

		/// <summary>
		/// アイテム商品情報
		/// </summary>
		public class ShopProduct : IOrder
        {
            /// <summary>
            /// Callback for ParsedShopProduct lists.
            /// </summary>
            public Action<List<ParsedShopProduct>> OnGot;
            public IEnumerable<long> IdList;
            public ShopProduct()
            {
            }
            public ShopProduct(Action<List<ParsedShopProduct>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String path with conversion; it is skipped for null.
            /// </summary>
            public ShopProduct(Action<List<ParsedShopProduct>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long path; the reference is kept.
            /// </summary>
            public ShopProduct(Action<List<ParsedShopProduct>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Constant ShopProduct tag.
            /// </summary>
            public ModelType ModelType { get { return ModelType.ShopProduct; } }
        }

		/// <summary>
		/// スキル情報
		/// </summary>
		public class Skill : IOrder
        {
            /// <summary>
            /// Callback for ParsedSkill lists.
            /// </summary>
            public Action<List<ParsedSkill>> OnGot;
            public IEnumerable<long> IdList;
            public Skill()
            {
            }
            public Skill(Action<List<ParsedSkill>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String ids are converted once, here in the constructor.
            /// </summary>
            public Skill(Action<List<ParsedSkill>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long ids are assigned directly.
            /// </summary>
            public Skill(Action<List<ParsedSkill>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Always ModelType.Skill.
            /// </summary>
            public ModelType ModelType { get { return ModelType.Skill; } }
        }

		/// <summary>
		/// スキル効果
		/// </summary>
		public class SkillEffect : IOrder
        {
            /// <summary>
            /// Callback for ParsedSkillEffect lists.
            /// </summary>
            public Action<List<ParsedSkillEffect>> OnGot;
            public IEnumerable<long> IdList;
            public SkillEffect()
            {
            }
            public SkillEffect(Action<List<ParsedSkillEffect>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// Null string sequences are ignored; others are converted.
            /// </summary>
            public SkillEffect(Action<List<ParsedSkillEffect>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Null long sequences are ignored; others are stored.
            /// </summary>
            public SkillEffect(Action<List<ParsedSkillEffect>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Tag for skill effect data.
            /// </summary>
            public ModelType ModelType { get { return ModelType.SkillEffect; } }
        }

		/// <summary>
		/// 称号情報
		/// </summary>
		public class Title : IOrder
        {
            /// <summary>
            /// Callback for ParsedTitle lists.
            /// </summary>
            public Action<List<ParsedTitle>> OnGot;
            public IEnumerable<long> IdList;
            public Title()
            {
            }
            public Title(Action<List<ParsedTitle>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String-id overload with conversion.
            /// </summary>
            public Title(Action<List<ParsedTitle>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long-id overload, stored by reference.
            /// </summary>
            public Title(Action<List<ParsedTitle>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Constant Title tag.
            /// </summary>
            public ModelType ModelType { get { return ModelType.Title; } }
        }

		/// <summary>
		/// 街での素材取得キャラランク設定
		/// </summary>
		public class TownFindMaterial : IOrder
        {
            /// <summary>
            /// Callback for ParsedTownFindMaterial lists.
            /// </summary>
            public Action<List<ParsedTownFindMaterial>> OnGot;
            public IEnumerable<long> IdList;
            public TownFindMaterial()
            {
            }
            public TownFindMaterial(Action<List<ParsedTownFindMaterial>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// Parses string ids when they are non-null.
            /// </summary>
            public TownFindMaterial(Action<List<ParsedTownFindMaterial>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Stores long ids when they are non-null.
            /// </summary>
            public TownFindMaterial(Action<List<ParsedTownFindMaterial>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Reports ModelType.TownFindMaterial.
            /// </summary>
            public ModelType ModelType { get { return ModelType.TownFindMaterial; } }
        }

		/// <summary>
		/// チュートリアル情報
		/// </summary>
		public class Tutorial : IOrder
        {
            /// <summary>
            /// Callback for ParsedTutorial lists; it is null after the parameterless constructor.
            /// </summary>
            public Action<List<ParsedTutorial>> OnGot;
            public IEnumerable<long> IdList;
            /// <summary>
            /// Starts with a null callback and null ids; set the fields before use.
            /// </summary>
            public Tutorial()
            {
            }
            public Tutorial(Action<List<ParsedTutorial>> OnGot)
            {
                this.OnGot = OnGot;
            }
            /// <summary>
            /// String ids are converted through ModelsHelper.StringToInt64 when present.
            /// </summary>
            public Tutorial(Action<List<ParsedTutorial>> OnGot,IEnumerable<string> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = ModelsHelper.StringToInt64(IdList);
                }
            }
            /// <summary>
            /// Long ids are kept as passed, with no copy made.
            /// </summary>
            public Tutorial(Action<List<ParsedTutorial>> OnGot,IEnumerable<long> IdList)
            {
                this.OnGot = OnGot;
                if (IdList != null)
                {
                    this.IdList = IdList;
                }
            }
            /// <summary>
            /// Constant Tutorial tag, matching the class name as every tag in this file does.
            /// </summary>
            public ModelType ModelType { get { return ModelType.Tutorial; } }
        }

        }
    }
}
