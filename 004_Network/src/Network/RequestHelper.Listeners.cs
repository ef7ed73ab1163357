/*
 * Adapts plain delegates to the listener interfaces that deliver lists of parsed records from the
 * Model.Master namespace. Each nested class declares one IGetParsed…ListListener interface and
 * holds one public OnGot delegate, set either through the constructor or by assigning the field
 * later. The class is then passed, typed as its interface, to whichever code produces the list.
 * When that code calls the explicitly implemented interface method, the same List instance goes
 * straight to OnGot, unchanged and uncopied. Instances share no state, each holds only its own
 * delegate, and a null OnGot turns delivery into a silent no-op instead of an exception.
 */
using System.Collections.Generic;
using System;
using Model.Master;


namespace Network
{
    public partial class RequestHelper
    {
        public static partial class Listeners
        {
            
            
            
            /// <summary>
            /// Adapter for IGetParsedClientVersionListListener. Pass an instance wherever that
            /// interface is expected, and the list it is given is handed to OnGot.
            /// </summary>
            public class ClientVersion : IGetParsedClientVersionListListener
            {
            
                /// <summary>
                /// A public field, so callers may replace it or combine delegates with += at any
                /// time. The value read at the moment of delivery is the one invoked, so a handler
                /// assigned after registration still receives the list.
                /// </summary>
                public Action<List<ParsedClientVersion>> OnGot;
            
                /// <summary>
                /// Leaves OnGot null. Until a delegate is assigned, any list delivered to this
                /// instance is dropped without error.
                /// </summary>
                public ClientVersion(){}
            
                /// <summary>
                /// Stores the delegate as given. Passing null here has the same effect as the
                /// parameterless constructor: deliveries are ignored until OnGot is set.
                /// </summary>
                public ClientVersion(System.Action<List<ParsedClientVersion>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The interface is implemented explicitly, so this method cannot be called through
                /// a ClientVersion-typed reference. A caller must go through
                /// IGetParsedClientVersionListListener, which keeps the public surface of the class
                /// down to the OnGot field.
                /// </summary>
                void IGetParsedClientVersionListListener.OnGetParsedClientVersionList(List<ParsedClientVersion> List)
                {
                    // The null guard means an instance without a handler quietly swallows the
                    // list. If OnGot is a combined delegate, every handler runs in the order
                    // added, and an exception from one stops the rest and propagates to whoever
                    // invoked the interface method.
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedColorCategory&gt; to OnGot. It follows the same
            /// construct-then-register flow as the other adapters in Listeners.
            /// </summary>
            public class ColorCategory : IGetParsedColorCategoryListListener
            {
            
                public Action<List<ParsedColorCategory>> OnGot;
            
                public ColorCategory(){}
            
                /// <summary>
                /// The constructor only stores the delegate and calls nothing, so building the
                /// adapter has no side effects before a list arrives.
                /// </summary>
                public ColorCategory(System.Action<List<ParsedColorCategory>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The list reference is passed through as is. Changes a handler makes to it are
                /// therefore visible to anything else holding the same list.
                /// </summary>
                void IGetParsedColorCategoryListListener.OnGetParsedColorCategoryList(List<ParsedColorCategory> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Routes a List&lt;ParsedConstantProperty&gt; from the interface callback to OnGot.
            /// </summary>
            public class ConstantProperty : IGetParsedConstantPropertyListListener
            {
            
                public Action<List<ParsedConstantProperty>> OnGot;
            
                public ConstantProperty(){}
            
                public ConstantProperty(System.Action<List<ParsedConstantProperty>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Reached only through IGetParsedConstantPropertyListListener. With OnGot null,
                /// the incoming list is discarded and nothing is reported.
                /// </summary>
                void IGetParsedConstantPropertyListListener.OnGetParsedConstantPropertyList(List<ParsedConstantProperty> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Bridges IGetParsedDataDrainListListener to a delegate stored in OnGot.
            /// </summary>
            public class DataDrain : IGetParsedDataDrainListListener
            {
            
                /// <summary>
                /// Reassigning this field swaps the handler for every later delivery. A delivery
                /// already in progress keeps calling the delegate it has read.
                /// </summary>
                public Action<List<ParsedDataDrain>> OnGot;
            
                public DataDrain(){}
            
                public DataDrain(System.Action<List<ParsedDataDrain>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The list is forwarded without inspection, so a null or empty list reaches OnGot
                /// exactly as the caller supplied it.
                /// </summary>
                void IGetParsedDataDrainListListener.OnGetParsedDataDrainList(List<ParsedDataDrain> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedDataDrainDrop. It is structurally the same as DataDrain
            /// but bound to its own interface and element type, so the two cannot be swapped.
            /// </summary>
            public class DataDrainDrop : IGetParsedDataDrainDropListListener
            {
            
                public Action<List<ParsedDataDrainDrop>> OnGot;
            
                public DataDrainDrop(){}
            
                public DataDrainDrop(System.Action<List<ParsedDataDrainDrop>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The null check here guards only the delegate, never the list argument.
                /// </summary>
                void IGetParsedDataDrainDropListListener.OnGetParsedDataDrainDropList(List<ParsedDataDrainDrop> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Delivers a List&lt;ParsedDrainTree&gt; to OnGot when its listener interface is
            /// invoked.
            /// </summary>
            public class DrainTree : IGetParsedDrainTreeListListener
            {
            
                public Action<List<ParsedDrainTree>> OnGot;
            
                public DrainTree(){}
            
                /// <summary>
                /// Nothing is validated at construction. A null delegate is accepted and simply
                /// leaves this adapter inert.
                /// </summary>
                public DrainTree(System.Action<List<ParsedDrainTree>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Explicit implementation: cast to IGetParsedDrainTreeListListener to trigger
                /// delivery manually, for example in a test.
                /// </summary>
                void IGetParsedDrainTreeListListener.OnGetParsedDrainTreeList(List<ParsedDrainTree> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Wraps a delegate for IGetParsedDrainTreeConditionListListener so callers can pass a
            /// lambda instead of writing a listener class.
            /// </summary>
            public class DrainTreeCondition : IGetParsedDrainTreeConditionListListener
            {
            
                public Action<List<ParsedDrainTreeCondition>> OnGot;
            
                public DrainTreeCondition(){}
            
                public DrainTreeCondition(System.Action<List<ParsedDrainTreeCondition>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Invoking the interface method twice calls OnGot twice. The adapter does not
                /// remember or de-duplicate deliveries.
                /// </summary>
                void IGetParsedDrainTreeConditionListListener.OnGetParsedDrainTreeConditionList(List<ParsedDrainTreeCondition> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedDrainTreeKey, built and used the same way as the
            /// neighbouring DrainTree adapters.
            /// </summary>
            public class DrainTreeKey : IGetParsedDrainTreeKeyListListener
            {
            
                public Action<List<ParsedDrainTreeKey>> OnGot;
            
                public DrainTreeKey(){}
            
                public DrainTreeKey(System.Action<List<ParsedDrainTreeKey>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The handler runs on whatever thread calls this method. The adapter does no
                /// dispatching of its own.
                /// </summary>
                void IGetParsedDrainTreeKeyListListener.OnGetParsedDrainTreeKeyList(List<ParsedDrainTreeKey> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedEnemy&gt; to OnGot.
            /// </summary>
            public class Enemy : IGetParsedEnemyListListener
            {
            
                /// <summary>
                /// Combining handlers with += on this field lets several consumers receive the same
                /// list instance from one delivery.
                /// </summary>
                public Action<List<ParsedEnemy>> OnGot;
            
                public Enemy(){}
            
                public Enemy(System.Action<List<ParsedEnemy>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// A handler exception is not caught here. It surfaces to the caller of the
                /// interface method.
                /// </summary>
                void IGetParsedEnemyListListener.OnGetParsedEnemyList(List<ParsedEnemy> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Bridges IGetParsedEnemyActionListListener to a delegate.
            /// </summary>
            public class EnemyAction : IGetParsedEnemyActionListListener
            {
            
                public Action<List<ParsedEnemyAction>> OnGot;
            
                public EnemyAction(){}
            
                public EnemyAction(System.Action<List<ParsedEnemyAction>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The list and the delegate both pass through untouched. This adapter holds no
                /// copy of the list once the call returns.
                /// </summary>
                void IGetParsedEnemyActionListListener.OnGetParsedEnemyActionList(List<ParsedEnemyAction> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedEnemyCondition.
            /// </summary>
            public class EnemyCondition : IGetParsedEnemyConditionListListener
            {
            
                public Action<List<ParsedEnemyCondition>> OnGot;
            
                public EnemyCondition(){}
            
                /// <summary>
                /// Stores the delegate. A later assignment to OnGot overrides the one given here.
                /// </summary>
                public EnemyCondition(System.Action<List<ParsedEnemyCondition>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Silently skips delivery while OnGot is null.
                /// </summary>
                void IGetParsedEnemyConditionListListener.OnGetParsedEnemyConditionList(List<ParsedEnemyCondition> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Routes a List&lt;ParsedEnemyDrop&gt; from its listener interface into OnGot.
            /// </summary>
            public class EnemyDrop : IGetParsedEnemyDropListListener
            {
            
                public Action<List<ParsedEnemyDrop>> OnGot;
            
                public EnemyDrop(){}
            
                public EnemyDrop(System.Action<List<ParsedEnemyDrop>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The element type is fixed by the interface, so this adapter cannot receive lists
                /// meant for the other enemy adapters.
                /// </summary>
                void IGetParsedEnemyDropListListener.OnGetParsedEnemyDropList(List<ParsedEnemyDrop> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter turning the IGetParsedEnemyExpListListener callback into a call of OnGot.
            /// </summary>
            public class EnemyExp : IGetParsedEnemyExpListListener
            {
            
                public Action<List<ParsedEnemyExp>> OnGot;
            
                public EnemyExp(){}
            
                public EnemyExp(System.Action<List<ParsedEnemyExp>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The reference in List is what OnGot receives, and the method returns nothing to
                /// the caller.
                /// </summary>
                void IGetParsedEnemyExpListListener.OnGetParsedEnemyExpList(List<ParsedEnemyExp> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedEnemyPattern&gt; to OnGot.
            /// </summary>
            public class EnemyPattern : IGetParsedEnemyPatternListListener
            {
            
                public Action<List<ParsedEnemyPattern>> OnGot;
            
                /// <summary>
                /// Parameterless form, useful with an object initializer such as new EnemyPattern {
                /// OnGot = handler }.
                /// </summary>
                public EnemyPattern(){}
            
                public EnemyPattern(System.Action<List<ParsedEnemyPattern>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Delivery is a no-op until OnGot is set.
                /// </summary>
                void IGetParsedEnemyPatternListListener.OnGetParsedEnemyPatternList(List<ParsedEnemyPattern> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedEnemyPatternSequence, separate from EnemyPattern because
            /// each listener interface carries its own element type.
            /// </summary>
            public class EnemyPatternSequence : IGetParsedEnemyPatternSequenceListListener
            {
            
                public Action<List<ParsedEnemyPatternSequence>> OnGot;
            
                public EnemyPatternSequence(){}
            
                public EnemyPatternSequence(System.Action<List<ParsedEnemyPatternSequence>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Passes the received list straight to the stored delegate after the null check.
                /// </summary>
                void IGetParsedEnemyPatternSequenceListListener.OnGetParsedEnemyPatternSequenceList(List<ParsedEnemyPatternSequence> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Bridges IGetParsedEnemySkillListListener to OnGot.
            /// </summary>
            public class EnemySkill : IGetParsedEnemySkillListListener
            {
            
                public Action<List<ParsedEnemySkill>> OnGot;
            
                public EnemySkill(){}
            
                public EnemySkill(System.Action<List<ParsedEnemySkill>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Because the method is explicit, code holding an EnemySkill reference sees only
                /// OnGot and must cast to the interface to deliver a list.
                /// </summary>
                void IGetParsedEnemySkillListListener.OnGetParsedEnemySkillList(List<ParsedEnemySkill> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedEquipment&gt; to OnGot.
            /// </summary>
            public class Equipment : IGetParsedEquipmentListListener
            {
            
                public Action<List<ParsedEquipment>> OnGot;
            
                public Equipment(){}
            
                /// <summary>
                /// Accepts any Action&lt;List&lt;ParsedEquipment&gt;&gt;, including method groups
                /// and lambdas. No copy of the delegate target is made.
                /// </summary>
                public Equipment(System.Action<List<ParsedEquipment>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Nothing is returned, so a handler that needs results must record them itself.
                /// </summary>
                void IGetParsedEquipmentListListener.OnGetParsedEquipmentList(List<ParsedEquipment> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedEquipmentExp.
            /// </summary>
            public class EquipmentExp : IGetParsedEquipmentExpListListener
            {
            
                public Action<List<ParsedEquipmentExp>> OnGot;
            
                public EquipmentExp(){}
            
                public EquipmentExp(System.Action<List<ParsedEquipmentExp>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// A null OnGot causes the list to be ignored. Otherwise every combined handler
                /// runs in order.
                /// </summary>
                void IGetParsedEquipmentExpListListener.OnGetParsedEquipmentExpList(List<ParsedEquipmentExp> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Routes IGetParsedEquipmentOptionListListener deliveries to OnGot.
            /// </summary>
            public class EquipmentOption : IGetParsedEquipmentOptionListListener
            {
            
                public Action<List<ParsedEquipmentOption>> OnGot;
            
                public EquipmentOption(){}
            
                public EquipmentOption(System.Action<List<ParsedEquipmentOption>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The same list object reaches the handler, so mutating it in place affects other
                /// holders of that reference.
                /// </summary>
                void IGetParsedEquipmentOptionListListener.OnGetParsedEquipmentOptionList(List<ParsedEquipmentOption> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedEvent. Inside Listeners, the simple name Event refers to
            /// this nested class.
            /// </summary>
            public class Event : IGetParsedEventListListener
            {
            
                public Action<List<ParsedEvent>> OnGot;
            
                public Event(){}
            
                public Event(System.Action<List<ParsedEvent>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Forwards the list only when a delegate is present.
                /// </summary>
                void IGetParsedEventListListener.OnGetParsedEventList(List<ParsedEvent> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Bridges IGetParsedEventPointListListener to OnGot.
            /// </summary>
            public class EventPoint : IGetParsedEventPointListListener
            {
            
                public Action<List<ParsedEventPoint>> OnGot;
            
                public EventPoint(){}
            
                public EventPoint(System.Action<List<ParsedEventPoint>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Each call is independent. The adapter keeps no count or record of earlier lists.
                /// </summary>
                void IGetParsedEventPointListListener.OnGetParsedEventPointList(List<ParsedEventPoint> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedGasha&gt; to OnGot.
            /// </summary>
            public class Gasha : IGetParsedGashaListListener
            {
            
                /// <summary>
                /// The field can be cleared by setting it to null, which makes later deliveries
                /// no-ops without unregistering the adapter.
                /// </summary>
                public Action<List<ParsedGasha>> OnGot;
            
                public Gasha(){}
            
                public Gasha(System.Action<List<ParsedGasha>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Reached only through the interface because of the explicit implementation.
                /// </summary>
                void IGetParsedGashaListListener.OnGetParsedGashaList(List<ParsedGasha> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedGashaCountReset.
            /// </summary>
            public class GashaCountReset : IGetParsedGashaCountResetListListener
            {
            
                public Action<List<ParsedGashaCountReset>> OnGot;
            
                public GashaCountReset(){}
            
                public GashaCountReset(System.Action<List<ParsedGashaCountReset>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Hands the list to OnGot unchanged. An empty list still triggers the handler.
                /// </summary>
                void IGetParsedGashaCountResetListListener.OnGetParsedGashaCountResetList(List<ParsedGashaCountReset> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Routes IGetParsedGashaDischargeGroupListListener deliveries into OnGot.
            /// </summary>
            public class GashaDischargeGroup : IGetParsedGashaDischargeGroupListListener
            {
            
                public Action<List<ParsedGashaDischargeGroup>> OnGot;
            
                public GashaDischargeGroup(){}
            
                public GashaDischargeGroup(System.Action<List<ParsedGashaDischargeGroup>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The null guard is the only logic here. Everything else is a direct pass-through.
                /// </summary>
                void IGetParsedGashaDischargeGroupListListener.OnGetParsedGashaDischargeGroupList(List<ParsedGashaDischargeGroup> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedGashaExtraReward.
            /// </summary>
            public class GashaExtraReward : IGetParsedGashaExtraRewardListListener
            {
            
                public Action<List<ParsedGashaExtraReward>> OnGot;
            
                public GashaExtraReward(){}
            
                /// <summary>
                /// Storing the delegate is all the constructor does. Registration with a producer
                /// happens wherever the instance is passed.
                /// </summary>
                public GashaExtraReward(System.Action<List<ParsedGashaExtraReward>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Calls OnGot with the received list when a handler exists.
                /// </summary>
                void IGetParsedGashaExtraRewardListListener.OnGetParsedGashaExtraRewardList(List<ParsedGashaExtraReward> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedGashaPackage&gt; to OnGot.
            /// </summary>
            public class GashaPackage : IGetParsedGashaPackageListListener
            {
            
                public Action<List<ParsedGashaPackage>> OnGot;
            
                public GashaPackage(){}
            
                public GashaPackage(System.Action<List<ParsedGashaPackage>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// An exception thrown by the handler propagates back through this method to the
                /// code that delivered the list.
                /// </summary>
                void IGetParsedGashaPackageListListener.OnGetParsedGashaPackageList(List<ParsedGashaPackage> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedGashaSale.
            /// </summary>
            public class GashaSale : IGetParsedGashaSaleListListener
            {
            
                public Action<List<ParsedGashaSale>> OnGot;
            
                public GashaSale(){}
            
                public GashaSale(System.Action<List<ParsedGashaSale>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Skips delivery when OnGot is null.
                /// </summary>
                void IGetParsedGashaSaleListListener.OnGetParsedGashaSaleList(List<ParsedGashaSale> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Bridges IGetParsedGiftListListener to a delegate.
            /// </summary>
            public class Gift : IGetParsedGiftListListener
            {
            
                public Action<List<ParsedGift>> OnGot;
            
                public Gift(){}
            
                public Gift(System.Action<List<ParsedGift>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Only the reference is passed. Handlers that keep the list should expect later
                /// changes made by other holders.
                /// </summary>
                void IGetParsedGiftListListener.OnGetParsedGiftList(List<ParsedGift> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedGuideMessage.
            /// </summary>
            public class GuideMessage : IGetParsedGuideMessageListListener
            {
            
                public Action<List<ParsedGuideMessage>> OnGot;
            
                public GuideMessage(){}
            
                public GuideMessage(System.Action<List<ParsedGuideMessage>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Forwards the list unless OnGot is null.
                /// </summary>
                void IGetParsedGuideMessageListListener.OnGetParsedGuideMessageList(List<ParsedGuideMessage> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Routes IGetParsedGuideVoiceListListener deliveries into OnGot.
            /// </summary>
            public class GuideVoice : IGetParsedGuideVoiceListListener
            {
            
                public Action<List<ParsedGuideVoice>> OnGot;
            
                public GuideVoice(){}
            
                public GuideVoice(System.Action<List<ParsedGuideVoice>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The explicit implementation keeps this method off the class's public members.
                /// </summary>
                void IGetParsedGuideVoiceListListener.OnGetParsedGuideVoiceList(List<ParsedGuideVoice> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedHomeObject&gt; to OnGot.
            /// </summary>
            public class HomeObject : IGetParsedHomeObjectListListener
            {
            
                public Action<List<ParsedHomeObject>> OnGot;
            
                public HomeObject(){}
            
                public HomeObject(System.Action<List<ParsedHomeObject>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Reassigning OnGot between deliveries changes which handler receives the next
                /// list.
                /// </summary>
                void IGetParsedHomeObjectListListener.OnGetParsedHomeObjectList(List<ParsedHomeObject> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedInformation.
            /// </summary>
            public class Information : IGetParsedInformationListListener
            {
            
                public Action<List<ParsedInformation>> OnGot;
            
                public Information(){}
            
                public Information(System.Action<List<ParsedInformation>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// A handler-less instance drops the list silently.
                /// </summary>
                void IGetParsedInformationListListener.OnGetParsedInformationList(List<ParsedInformation> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Bridges IGetParsedInformationGiftListListener to OnGot, separate from the
            /// Information adapter because the element types differ.
            /// </summary>
            public class InformationGift : IGetParsedInformationGiftListListener
            {
            
                public Action<List<ParsedInformationGift>> OnGot;
            
                public InformationGift(){}
            
                public InformationGift(System.Action<List<ParsedInformationGift>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Passes the list through after the null check.
                /// </summary>
                void IGetParsedInformationGiftListListener.OnGetParsedInformationGiftList(List<ParsedInformationGift> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedItem. Inside Listeners, the name Item refers to this
            /// class.
            /// </summary>
            public class Item : IGetParsedItemListListener
            {
            
                public Action<List<ParsedItem>> OnGot;
            
                public Item(){}
            
                public Item(System.Action<List<ParsedItem>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Delivery invokes every delegate combined into OnGot, in the order they were
                /// added.
                /// </summary>
                void IGetParsedItemListListener.OnGetParsedItemList(List<ParsedItem> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedItemBatchProgress&gt; to OnGot.
            /// </summary>
            public class ItemBatchProgress : IGetParsedItemBatchProgressListListener
            {
            
                public Action<List<ParsedItemBatchProgress>> OnGot;
            
                public ItemBatchProgress(){}
            
                public ItemBatchProgress(System.Action<List<ParsedItemBatchProgress>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Forwards nothing when OnGot is null.
                /// </summary>
                void IGetParsedItemBatchProgressListListener.OnGetParsedItemBatchProgressList(List<ParsedItemBatchProgress> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedItemCategory.
            /// </summary>
            public class ItemCategory : IGetParsedItemCategoryListListener
            {
            
                public Action<List<ParsedItemCategory>> OnGot;
            
                public ItemCategory(){}
            
                public ItemCategory(System.Action<List<ParsedItemCategory>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The received list is the one handed to OnGot. No filtering or sorting happens
                /// here.
                /// </summary>
                void IGetParsedItemCategoryListListener.OnGetParsedItemCategoryList(List<ParsedItemCategory> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Routes IGetParsedItemSetListListener deliveries into OnGot.
            /// </summary>
            public class ItemSet : IGetParsedItemSetListListener
            {
            
                public Action<List<ParsedItemSet>> OnGot;
            
                public ItemSet(){}
            
                public ItemSet(System.Action<List<ParsedItemSet>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Callable only via the interface type.
                /// </summary>
                void IGetParsedItemSetListListener.OnGetParsedItemSetList(List<ParsedItemSet> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedJob.
            /// </summary>
            public class Job : IGetParsedJobListListener
            {
            
                public Action<List<ParsedJob>> OnGot;
            
                public Job(){}
            
                public Job(System.Action<List<ParsedJob>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Invokes OnGot with the list when one is assigned.
                /// </summary>
                void IGetParsedJobListListener.OnGetParsedJobList(List<ParsedJob> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedLoginBonus&gt; to OnGot.
            /// </summary>
            public class LoginBonus : IGetParsedLoginBonusListListener
            {
            
                public Action<List<ParsedLoginBonus>> OnGot;
            
                public LoginBonus(){}
            
                public LoginBonus(System.Action<List<ParsedLoginBonus>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Repeated deliveries each reach the handler. Nothing here guards against a second
                /// call.
                /// </summary>
                void IGetParsedLoginBonusListListener.OnGetParsedLoginBonusList(List<ParsedLoginBonus> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedLoginBonusGroup.
            /// </summary>
            public class LoginBonusGroup : IGetParsedLoginBonusGroupListListener
            {
            
                public Action<List<ParsedLoginBonusGroup>> OnGot;
            
                public LoginBonusGroup(){}
            
                public LoginBonusGroup(System.Action<List<ParsedLoginBonusGroup>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// A null delegate makes this a no-op.
                /// </summary>
                void IGetParsedLoginBonusGroupListListener.OnGetParsedLoginBonusGroupList(List<ParsedLoginBonusGroup> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Bridges IGetParsedLoginBonusWordsListListener to OnGot.
            /// </summary>
            public class LoginBonusWords : IGetParsedLoginBonusWordsListListener
            {
            
                public Action<List<ParsedLoginBonusWords>> OnGot;
            
                public LoginBonusWords(){}
            
                public LoginBonusWords(System.Action<List<ParsedLoginBonusWords>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Passes the same list instance to the handler.
                /// </summary>
                void IGetParsedLoginBonusWordsListListener.OnGetParsedLoginBonusWordsList(List<ParsedLoginBonusWords> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedMasterUpdateDate.
            /// </summary>
            public class MasterUpdateDate : IGetParsedMasterUpdateDateListListener
            {
            
                public Action<List<ParsedMasterUpdateDate>> OnGot;
            
                public MasterUpdateDate(){}
            
                public MasterUpdateDate(System.Action<List<ParsedMasterUpdateDate>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Like the others, the handler runs synchronously on the caller's thread before
                /// this method returns.
                /// </summary>
                void IGetParsedMasterUpdateDateListListener.OnGetParsedMasterUpdateDateList(List<ParsedMasterUpdateDate> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedMessage&gt; to OnGot. Inside Listeners, the name Message
            /// refers to this class.
            /// </summary>
            public class Message : IGetParsedMessageListListener
            {
            
                public Action<List<ParsedMessage>> OnGot;
            
                public Message(){}
            
                public Message(System.Action<List<ParsedMessage>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Skips the call while no handler is set.
                /// </summary>
                void IGetParsedMessageListListener.OnGetParsedMessageList(List<ParsedMessage> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedMinigameReward.
            /// </summary>
            public class MinigameReward : IGetParsedMinigameRewardListListener
            {
            
                public Action<List<ParsedMinigameReward>> OnGot;
            
                public MinigameReward(){}
            
                public MinigameReward(System.Action<List<ParsedMinigameReward>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Hands the received list to OnGot untouched.
                /// </summary>
                void IGetParsedMinigameRewardListListener.OnGetParsedMinigameRewardList(List<ParsedMinigameReward> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Routes IGetParsedNaviVoiceListListener deliveries into OnGot.
            /// </summary>
            public class NaviVoice : IGetParsedNaviVoiceListListener
            {
            
                public Action<List<ParsedNaviVoice>> OnGot;
            
                public NaviVoice(){}
            
                public NaviVoice(System.Action<List<ParsedNaviVoice>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// The explicit implementation means delivery needs an interface-typed reference.
                /// </summary>
                void IGetParsedNaviVoiceListListener.OnGetParsedNaviVoiceList(List<ParsedNaviVoice> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedPremiumMember.
            /// </summary>
            public class PremiumMember : IGetParsedPremiumMemberListListener
            {
            
                public Action<List<ParsedPremiumMember>> OnGot;
            
                public PremiumMember(){}
            
                public PremiumMember(System.Action<List<ParsedPremiumMember>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Forwards the list when OnGot is not null.
                /// </summary>
                void IGetParsedPremiumMemberListListener.OnGetParsedPremiumMemberList(List<ParsedPremiumMember> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Bridges IGetParsedPremiumMemberDailyBonusListListener to a delegate, kept apart from
            /// PremiumMember by its element type.
            /// </summary>
            public class PremiumMemberDailyBonus : IGetParsedPremiumMemberDailyBonusListListener
            {
            
                public Action<List<ParsedPremiumMemberDailyBonus>> OnGot;
            
                public PremiumMemberDailyBonus(){}
            
                public PremiumMemberDailyBonus(System.Action<List<ParsedPremiumMemberDailyBonus>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// An empty or null list still reaches the handler. Only a null OnGot stops the
                /// call.
                /// </summary>
                void IGetParsedPremiumMemberDailyBonusListListener.OnGetParsedPremiumMemberDailyBonusList(List<ParsedPremiumMemberDailyBonus> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedQuest.
            /// </summary>
            public class Quest : IGetParsedQuestListListener
            {
            
                public Action<List<ParsedQuest>> OnGot;
            
                public Quest(){}
            
                public Quest(System.Action<List<ParsedQuest>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Calls OnGot with the list, and any handler exception propagates to the caller.
                /// </summary>
                void IGetParsedQuestListListener.OnGetParsedQuestList(List<ParsedQuest> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Forwards a List&lt;ParsedQuestCategory&gt; to OnGot.
            /// </summary>
            public class QuestCategory : IGetParsedQuestCategoryListListener
            {
            
                public Action<List<ParsedQuestCategory>> OnGot;
            
                public QuestCategory(){}
            
                public QuestCategory(System.Action<List<ParsedQuestCategory>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// No-op until a handler is assigned.
                /// </summary>
                void IGetParsedQuestCategoryListListener.OnGetParsedQuestCategoryList(List<ParsedQuestCategory> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            /// <summary>
            /// Adapter for lists of ParsedQuestGroup.
            /// </summary>
            public class QuestGroup : IGetParsedQuestGroupListListener
            {
            
                public Action<List<ParsedQuestGroup>> OnGot;
            
                public QuestGroup(){}
            
                public QuestGroup(System.Action<List<ParsedQuestGroup>> OnGot)
                {
                    this.OnGot = OnGot;
                }
            
                /// <summary>
                /// Passes the list straight through to OnGot.
                /// </summary>
                void IGetParsedQuestGroupListListener.OnGetParsedQuestGroupList(List<ParsedQuestGroup> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
            
            
            
            public partial class QuestMission : IGetParsedQuestMissionListListener
            {
            
                /// <summary>
                /// Holds the handler for lists of ParsedQuestMission. This class is declared
                /// partial, so the compiler merges its members with every other partial declaration
                /// of QuestMission.
                /// </summary>
                public Action<List<ParsedQuestMission>> OnGot;
            
                /// <summary>
                /// Leaves OnGot null, so nothing is invoked until a delegate is assigned.
                /// </summary>
                public QuestMission(){}
            
                /// <summary>
                /// Stores the given delegate. Because the class is partial, other partial
                /// declarations can add members but cannot define a second constructor with this
                /// same signature.
                /// </summary>
                public QuestMission(System.Action<List<ParsedQuestMission>> OnGot)
                {
                    // Assigns the parameter to the field. The this. prefix is needed because the
                    // parameter shares the field's name.
                    this.OnGot = OnGot;
                }
            }
        }
    }
}
