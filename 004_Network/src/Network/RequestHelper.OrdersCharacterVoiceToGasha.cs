/*
 * Builds typed request orders for master-data models. Each nested class implements IOrder and
 * pairs a callback, which takes a list of the matching parsed model, with an optional sequence of
 * numeric ids and a fixed ModelType tag that says which kind of model the order is for. Callers
 * build an order through one of the constructors, or through the parameterless one and the public
 * fields. They then hand it on as an IOrder, which shares no state with other orders. The
 * string-id constructors pass their ids through ModelsHelper.StringToInt64, and the long-id
 * constructors keep the caller's sequence as it is.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;

namespace Network {
    /// <summary>
    /// (拡張用) 要求処理を行う支援クラス
    /// </summary>
    public partial class RequestHelper {
        public static partial class Orders {
            public partial class CharacterVoice : IOrder{
                /// <summary>
                /// Sets only the callback and leaves IdList at whatever value it already has, so no
                /// id filter is set by this constructor.
                /// </summary>
                public CharacterVoice(Action<List<Model.Master.ParsedCharacterVoice>> OnGot) { this.OnGot = OnGot; }
                /// <summary>
                /// A null IdList skips the conversion, so ModelsHelper.StringToInt64 is never
                /// called with null here and the field keeps its existing value. Calling new
                /// CharacterVoice(cb, null) with a bare null literal does not compile, because it
                /// fits both this overload and the long overload equally well. Cast the null to
                /// IEnumerable&lt;string&gt; or to IEnumerable&lt;long&gt; to choose one.
                /// </summary>
                public CharacterVoice(Action<List<Model.Master.ParsedCharacterVoice>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                /// <summary>
                /// Stores the caller's sequence reference directly, with no copy. If the caller
                /// passes a long[] { 3, 7 } and later sets element 0 to 9, IdList then yields 9 and
                /// 7.
                /// </summary>
                public CharacterVoice(Action<List<Model.Master.ParsedCharacterVoice>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                /// <summary>
                /// Within the property, ModelType.CharacterVoice resolves to the enum member even
                /// though the property has the same name as its type, because C# allows a member
                /// and its type to share a name. The value is fixed for every instance, so the tag
                /// cannot drift from the callback's element type.
                /// </summary>
                public ModelType ModelType { get { return ModelType.CharacterVoice; } }
            }
            /// <summary>
            /// An order for chat stamp models, with the same four-constructor shape used by the
            /// other orders in this file.
            /// </summary>
            public class ChatStamp : IOrder{
                /// <summary>
                /// Public and mutable, so code that holds the order can replace or clear the
                /// callback after construction. It stays null if only the parameterless constructor
                /// is used.
                /// </summary>
                public Action<List<Model.Master.ParsedChatStamp>> OnGot;
                /// <summary>
                /// Null means no ids were supplied. Any constructor that receives a null list
                /// leaves this field null rather than setting it to an empty sequence.
                /// </summary>
                public IEnumerable<long> IdList;
                /// <summary>
                /// Leaves both fields null, so callers that use this constructor set OnGot and
                /// IdList through an object initializer or by plain assignment.
                /// </summary>
                public ChatStamp() { }
                public ChatStamp(Action<List<Model.Master.ParsedChatStamp>> OnGot) { this.OnGot = OnGot; }
                /// <summary>
                /// The string ids are converted once, when the order is built. Changing the source
                /// strings afterwards does not update IdList through this constructor's code.
                /// </summary>
                public ChatStamp(Action<List<Model.Master.ParsedChatStamp>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                /// <summary>
                /// The sequence is kept by reference, so a lazy sequence such as a LINQ query is
                /// only enumerated by whatever later reads IdList.
                /// </summary>
                public ChatStamp(Action<List<Model.Master.ParsedChatStamp>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                /// <summary>
                /// The constant ModelType.ChatStamp ties this order to the ParsedChatStamp list
                /// type of OnGot.
                /// </summary>
                public ModelType ModelType { get { return ModelType.ChatStamp; } }
            }
            /// <summary>
            /// Client version order. Like every order here, it gives no default callback, so a
            /// caller that omits OnGot leaves it null.
            /// </summary>
            public class ClientVersion : IOrder{
                public Action<List<Model.Master.ParsedClientVersion>> OnGot;
                public IEnumerable<long> IdList;
                public ClientVersion() { }
                public ClientVersion(Action<List<Model.Master.ParsedClientVersion>> OnGot) { this.OnGot = OnGot; }
                /// <summary>
                /// new ClientVersion(cb, (IEnumerable&lt;string&gt;)null) takes this overload and
                /// leaves IdList null, because the conversion call is skipped.
                /// </summary>
                public ClientVersion(Action<List<Model.Master.ParsedClientVersion>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public ClientVersion(Action<List<Model.Master.ParsedClientVersion>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                /// <summary>
                /// The returned tag is ModelType.ClientVersion, whichever constructor built the
                /// order.
                /// </summary>
                public ModelType ModelType { get { return ModelType.ClientVersion; } }
            }
            /// <summary>
            /// Color category order. It keeps the same field pair and null handling as ChatStamp
            /// above.
            /// </summary>
            public class ColorCategory : IOrder{
                public Action<List<Model.Master.ParsedColorCategory>> OnGot;
                public IEnumerable<long> IdList;
                public ColorCategory() { }
                public ColorCategory(Action<List<Model.Master.ParsedColorCategory>> OnGot) { this.OnGot = OnGot; }
                public ColorCategory(Action<List<Model.Master.ParsedColorCategory>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                /// <summary>
                /// Assigning the sequence only when it is not null matters on this path only if
                /// IdList was already set earlier, and in a constructor it was not, so the result
                /// is null either way.
                /// </summary>
                public ColorCategory(Action<List<Model.Master.ParsedColorCategory>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.ColorCategory; } }
            }
            /// <summary>
            /// Constant property order. The field and constructor rules match the other orders in
            /// this file.
            /// </summary>
            public class ConstantProperty : IOrder{
                public Action<List<Model.Master.ParsedConstantProperty>> OnGot;
                public IEnumerable<long> IdList;
                public ConstantProperty() { }
                public ConstantProperty(Action<List<Model.Master.ParsedConstantProperty>> OnGot) { this.OnGot = OnGot; }
                /// <summary>
                /// Passing an empty string sequence still calls ModelsHelper.StringToInt64, because
                /// only null is tested, and its result is stored.
                /// </summary>
                public ConstantProperty(Action<List<Model.Master.ParsedConstantProperty>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public ConstantProperty(Action<List<Model.Master.ParsedConstantProperty>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.ConstantProperty; } }
            }
            /// <summary>
            /// Data drain order, built the same way as the orders above.
            /// </summary>
            public class DataDrain : IOrder{
                public Action<List<Model.Master.ParsedDataDrain>> OnGot;
                public IEnumerable<long> IdList;
                public DataDrain() { }
                public DataDrain(Action<List<Model.Master.ParsedDataDrain>> OnGot) { this.OnGot = OnGot; }
                public DataDrain(Action<List<Model.Master.ParsedDataDrain>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public DataDrain(Action<List<Model.Master.ParsedDataDrain>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                /// <summary>
                /// The constant ModelType.DataDrain is used here, so copying this class for a new
                /// model means changing both the generic list type and this tag together.
                /// </summary>
                public ModelType ModelType { get { return ModelType.DataDrain; } }
            }
            /// <summary>
            /// Data drain drop order. Its callback receives a List of ParsedDataDrainDrop.
            /// </summary>
            public class DataDrainDrop : IOrder{
                public Action<List<Model.Master.ParsedDataDrainDrop>> OnGot;
                public IEnumerable<long> IdList;
                public DataDrainDrop() { }
                public DataDrainDrop(Action<List<Model.Master.ParsedDataDrainDrop>> OnGot) { this.OnGot = OnGot; }
                public DataDrainDrop(Action<List<Model.Master.ParsedDataDrainDrop>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                /// <summary>
                /// new DataDrainDrop(cb, new long[0]) stores that empty array itself and not null,
                /// so an empty list and a missing list stay distinguishable by a null check.
                /// </summary>
                public DataDrainDrop(Action<List<Model.Master.ParsedDataDrainDrop>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.DataDrainDrop; } }
            }
            /// <summary>
            /// Drain tree order. It has the same shape as the drain-related orders above.
            /// </summary>
            public class DrainTree : IOrder{
                public Action<List<Model.Master.ParsedDrainTree>> OnGot;
                public IEnumerable<long> IdList;
                public DrainTree() { }
                public DrainTree(Action<List<Model.Master.ParsedDrainTree>> OnGot) { this.OnGot = OnGot; }
                public DrainTree(Action<List<Model.Master.ParsedDrainTree>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public DrainTree(Action<List<Model.Master.ParsedDrainTree>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                /// <summary>
                /// Returns ModelType.DrainTree. The tag is computed on each read but never changes.
                /// </summary>
                public ModelType ModelType { get { return ModelType.DrainTree; } }
            }
            /// <summary>
            /// Drain tree condition order. OnGot and IdList are plain public fields with no
            /// validation.
            /// </summary>
            public class DrainTreeCondition : IOrder{
                public Action<List<Model.Master.ParsedDrainTreeCondition>> OnGot;
                public IEnumerable<long> IdList;
                public DrainTreeCondition() { }
                public DrainTreeCondition(Action<List<Model.Master.ParsedDrainTreeCondition>> OnGot) { this.OnGot = OnGot; }
                /// <summary>
                /// The null test guards only the sequence argument. A null OnGot is stored as it
                /// is.
                /// </summary>
                public DrainTreeCondition(Action<List<Model.Master.ParsedDrainTreeCondition>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public DrainTreeCondition(Action<List<Model.Master.ParsedDrainTreeCondition>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.DrainTreeCondition; } }
            }
            /// <summary>
            /// Drain tree key order, following the shared four-constructor layout.
            /// </summary>
            public class DrainTreeKey : IOrder{
                public Action<List<Model.Master.ParsedDrainTreeKey>> OnGot;
                public IEnumerable<long> IdList;
                public DrainTreeKey() { }
                public DrainTreeKey(Action<List<Model.Master.ParsedDrainTreeKey>> OnGot) { this.OnGot = OnGot; }
                public DrainTreeKey(Action<List<Model.Master.ParsedDrainTreeKey>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public DrainTreeKey(Action<List<Model.Master.ParsedDrainTreeKey>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                /// <summary>
                /// The ModelType.DrainTreeKey tag is the only member that separates this class from
                /// the others at run time through the IOrder type.
                /// </summary>
                public ModelType ModelType { get { return ModelType.DrainTreeKey; } }
            }
            /// <summary>
            /// Enemy order. Its callback is typed to a List of ParsedEnemy.
            /// </summary>
            public class Enemy : IOrder{
                public Action<List<Model.Master.ParsedEnemy>> OnGot;
                public IEnumerable<long> IdList;
                public Enemy() { }
                public Enemy(Action<List<Model.Master.ParsedEnemy>> OnGot) { this.OnGot = OnGot; }
                /// <summary>
                /// Example: new Enemy(cb, ids) with ids as a List of string stores the result of
                /// ModelsHelper.StringToInt64(ids) in IdList, while cb goes into OnGot unchanged.
                /// </summary>
                public Enemy(Action<List<Model.Master.ParsedEnemy>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public Enemy(Action<List<Model.Master.ParsedEnemy>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.Enemy; } }
            }
            /// <summary>
            /// Enemy action order, built and tagged the same way as Enemy.
            /// </summary>
            public class EnemyAction : IOrder{
                public Action<List<Model.Master.ParsedEnemyAction>> OnGot;
                public IEnumerable<long> IdList;
                public EnemyAction() { }
                public EnemyAction(Action<List<Model.Master.ParsedEnemyAction>> OnGot) { this.OnGot = OnGot; }
                public EnemyAction(Action<List<Model.Master.ParsedEnemyAction>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public EnemyAction(Action<List<Model.Master.ParsedEnemyAction>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                /// <summary>
                /// The constant ModelType.EnemyAction matches the ParsedEnemyAction element type of
                /// OnGot.
                /// </summary>
                public ModelType ModelType { get { return ModelType.EnemyAction; } }
            }
            /// <summary>
            /// Enemy condition order. It has the same field semantics as the orders above.
            /// </summary>
            public class EnemyCondition : IOrder{
                public Action<List<Model.Master.ParsedEnemyCondition>> OnGot;
                public IEnumerable<long> IdList;
                public EnemyCondition() { }
                public EnemyCondition(Action<List<Model.Master.ParsedEnemyCondition>> OnGot) { this.OnGot = OnGot; }
                public EnemyCondition(Action<List<Model.Master.ParsedEnemyCondition>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public EnemyCondition(Action<List<Model.Master.ParsedEnemyCondition>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.EnemyCondition; } }
            }
            /// <summary>
            /// Enemy drop order. All four constructors are available.
            /// </summary>
            public class EnemyDrop : IOrder{
                public Action<List<Model.Master.ParsedEnemyDrop>> OnGot;
                public IEnumerable<long> IdList;
                public EnemyDrop() { }
                public EnemyDrop(Action<List<Model.Master.ParsedEnemyDrop>> OnGot) { this.OnGot = OnGot; }
                public EnemyDrop(Action<List<Model.Master.ParsedEnemyDrop>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                /// <summary>
                /// Holds the caller's long sequence by reference, so two orders built from one list
                /// share it.
                /// </summary>
                public EnemyDrop(Action<List<Model.Master.ParsedEnemyDrop>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.EnemyDrop; } }
            }
            /// <summary>
            /// Enemy experience order, following the shared layout.
            /// </summary>
            public class EnemyExp : IOrder{
                public Action<List<Model.Master.ParsedEnemyExp>> OnGot;
                public IEnumerable<long> IdList;
                public EnemyExp() { }
                public EnemyExp(Action<List<Model.Master.ParsedEnemyExp>> OnGot) { this.OnGot = OnGot; }
                public EnemyExp(Action<List<Model.Master.ParsedEnemyExp>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public EnemyExp(Action<List<Model.Master.ParsedEnemyExp>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.EnemyExp; } }
            }
            /// <summary>
            /// Enemy pattern order. The id list is optional in every constructor.
            /// </summary>
            public class EnemyPattern : IOrder{
                public Action<List<Model.Master.ParsedEnemyPattern>> OnGot;
                public IEnumerable<long> IdList;
                public EnemyPattern() { }
                public EnemyPattern(Action<List<Model.Master.ParsedEnemyPattern>> OnGot) { this.OnGot = OnGot; }
                public EnemyPattern(Action<List<Model.Master.ParsedEnemyPattern>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public EnemyPattern(Action<List<Model.Master.ParsedEnemyPattern>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.EnemyPattern; } }
            }
            /// <summary>
            /// Enemy pattern sequence order. Its callback takes a List of
            /// ParsedEnemyPatternSequence.
            /// </summary>
            public class EnemyPatternSequence : IOrder{
                public Action<List<Model.Master.ParsedEnemyPatternSequence>> OnGot;
                public IEnumerable<long> IdList;
                public EnemyPatternSequence() { }
                public EnemyPatternSequence(Action<List<Model.Master.ParsedEnemyPatternSequence>> OnGot) { this.OnGot = OnGot; }
                public EnemyPatternSequence(Action<List<Model.Master.ParsedEnemyPatternSequence>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public EnemyPatternSequence(Action<List<Model.Master.ParsedEnemyPatternSequence>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                /// <summary>
                /// Returns ModelType.EnemyPatternSequence for every instance.
                /// </summary>
                public ModelType ModelType { get { return ModelType.EnemyPatternSequence; } }
            }
            /// <summary>
            /// Enemy skill order, with the same null and reference rules.
            /// </summary>
            public class EnemySkill : IOrder{
                public Action<List<Model.Master.ParsedEnemySkill>> OnGot;
                public IEnumerable<long> IdList;
                public EnemySkill() { }
                public EnemySkill(Action<List<Model.Master.ParsedEnemySkill>> OnGot) { this.OnGot = OnGot; }
                public EnemySkill(Action<List<Model.Master.ParsedEnemySkill>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public EnemySkill(Action<List<Model.Master.ParsedEnemySkill>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.EnemySkill; } }
            }
            /// <summary>
            /// Equipment order. OnGot stays null unless a constructor or the caller sets it.
            /// </summary>
            public class Equipment : IOrder{
                public Action<List<Model.Master.ParsedEquipment>> OnGot;
                public IEnumerable<long> IdList;
                public Equipment() { }
                public Equipment(Action<List<Model.Master.ParsedEquipment>> OnGot) { this.OnGot = OnGot; }
                public Equipment(Action<List<Model.Master.ParsedEquipment>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public Equipment(Action<List<Model.Master.ParsedEquipment>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.Equipment; } }
            }
            /// <summary>
            /// Equipment experience order, following the shared layout.
            /// </summary>
            public class EquipmentExp : IOrder{
                public Action<List<Model.Master.ParsedEquipmentExp>> OnGot;
                public IEnumerable<long> IdList;
                public EquipmentExp() { }
                public EquipmentExp(Action<List<Model.Master.ParsedEquipmentExp>> OnGot) { this.OnGot = OnGot; }
                public EquipmentExp(Action<List<Model.Master.ParsedEquipmentExp>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public EquipmentExp(Action<List<Model.Master.ParsedEquipmentExp>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.EquipmentExp; } }
            }
            /// <summary>
            /// Equipment option order. Its tag is ModelType.EquipmentOption.
            /// </summary>
            public class EquipmentOption : IOrder{
                public Action<List<Model.Master.ParsedEquipmentOption>> OnGot;
                public IEnumerable<long> IdList;
                public EquipmentOption() { }
                public EquipmentOption(Action<List<Model.Master.ParsedEquipmentOption>> OnGot) { this.OnGot = OnGot; }
                public EquipmentOption(Action<List<Model.Master.ParsedEquipmentOption>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public EquipmentOption(Action<List<Model.Master.ParsedEquipmentOption>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.EquipmentOption; } }
            }
            /// <summary>
            /// Event order. Its generic list type ParsedEvent and its tag both refer to the event
            /// model.
            /// </summary>
            public class Event : IOrder{
                public Action<List<Model.Master.ParsedEvent>> OnGot;
                public IEnumerable<long> IdList;
                public Event() { }
                public Event(Action<List<Model.Master.ParsedEvent>> OnGot) { this.OnGot = OnGot; }
                public Event(Action<List<Model.Master.ParsedEvent>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public Event(Action<List<Model.Master.ParsedEvent>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.Event; } }
            }
            /// <summary>
            /// Event point order. All four constructors are available.
            /// </summary>
            public class EventPoint : IOrder{
                public Action<List<Model.Master.ParsedEventPoint>> OnGot;
                public IEnumerable<long> IdList;
                public EventPoint() { }
                public EventPoint(Action<List<Model.Master.ParsedEventPoint>> OnGot) { this.OnGot = OnGot; }
                public EventPoint(Action<List<Model.Master.ParsedEventPoint>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public EventPoint(Action<List<Model.Master.ParsedEventPoint>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.EventPoint; } }
            }
            /// <summary>
            /// Gasha order, built the same way as the other master-data orders.
            /// </summary>
            public class Gasha : IOrder{
                public Action<List<Model.Master.ParsedGasha>> OnGot;
                public IEnumerable<long> IdList;
                public Gasha() { }
                public Gasha(Action<List<Model.Master.ParsedGasha>> OnGot) { this.OnGot = OnGot; }
                /// <summary>
                /// A null string sequence skips the conversion, and a non-null one is converted
                /// once and stored.
                /// </summary>
                public Gasha(Action<List<Model.Master.ParsedGasha>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public Gasha(Action<List<Model.Master.ParsedGasha>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.Gasha; } }
            }
            /// <summary>
            /// Gasha count reset order, following the shared layout.
            /// </summary>
            public class GashaCountReset : IOrder{
                public Action<List<Model.Master.ParsedGashaCountReset>> OnGot;
                public IEnumerable<long> IdList;
                public GashaCountReset() { }
                public GashaCountReset(Action<List<Model.Master.ParsedGashaCountReset>> OnGot) { this.OnGot = OnGot; }
                public GashaCountReset(Action<List<Model.Master.ParsedGashaCountReset>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
                public GashaCountReset(Action<List<Model.Master.ParsedGashaCountReset>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                /// <summary>
                /// Returns ModelType.GashaCountReset, which identifies this order when it is held
                /// as an IOrder.
                /// </summary>
                public ModelType ModelType { get { return ModelType.GashaCountReset; } }
            }
            public partial class GashaDischargeGroup : IOrder{
                /// <summary>
                /// Declared partial. Its callback takes a List of ParsedGashaDischargeGroup.
                /// </summary>
                public Action<List<Model.Master.ParsedGashaDischargeGroup>> OnGot;
                public IEnumerable<long> IdList;
                public GashaDischargeGroup() { }
                public GashaDischargeGroup(Action<List<Model.Master.ParsedGashaDischargeGroup>> OnGot) { this.OnGot = OnGot; }
                /// <summary>
                /// Calling new GashaDischargeGroup(cb, null) with a bare null literal binds to this
                /// overload, because it is the only two-argument constructor shown for this class,
                /// and that leaves IdList null.
                /// </summary>
                public GashaDischargeGroup(Action<List<Model.Master.ParsedGashaDischargeGroup>> OnGot, IEnumerable<string> IdList) {this.OnGot = OnGot; if(IdList != null) {this.IdList = ModelsHelper.StringToInt64(IdList);}}
            }
        }
    }
}
