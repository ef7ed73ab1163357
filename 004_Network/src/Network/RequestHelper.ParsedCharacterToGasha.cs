/*
 * Looks up rows of many master-data tables by id and hands each result list to a typed listener
 * callback. Most tables get a pair of methods: one takes string ids, converts them with
 * ModelsHelper.StringToInt64 and forwards to its Ver2 twin. The Ver2 method calls
 * Tables.Utils.Methods.Get for the parsed type and passes the options through. Every callback
 * first asks Utils.Methods.IsDestroyedObject whether the listener still exists, and drops the
 * result if it does not. The EventProperty and GashaGroup readers instead build OR-joined id
 * conditions, query Database.Instance.getList for the raw model and wrap each row in its parsed
 * type themselves.
 */
using System;
using System.Collections.Generic;
using Model.Master;
using ModelsUtil;

namespace Network
{
	public partial class RequestHelper
	{
		// ParsedCharacter
		public static void GetParsedCharacterListVer2(IGetParsedCharacterListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// ParsedCharacter is read only by long ids in this class, so callers holding string
			// ids convert them before calling; the generic argument alone picks the table, and
			// null is passed as the first argument as in every other Ver2 method here.
			Tables.Utils.Methods.Get<ParsedCharacter>(null, idList, result =>
			{
				// The rows arrive through a callback, so the listener's lifetime is checked when
				// the data is delivered rather than when it was requested; a listener destroyed in
				// between simply receives nothing, and no error is raised here.
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedCharacterList(result);
			}, options);
		}

		// ParsedCharacterMaxLevel
		public static void GetParsedCharacterMaxLevelList(IGetParsedCharacterMaxLevelListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// Converts the string ids and delegates, so string and long callers share one code
			// path; how a malformed or null id string is treated is decided inside
			// ModelsHelper.StringToInt64, not here.
			GetParsedCharacterMaxLevelListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		/// <summary>
		/// When the caller passes no options, the params array arrives as an empty array rather
		/// than null and is forwarded unchanged to Get.
		/// </summary>
		public static void GetParsedCharacterMaxLevelListVer2(IGetParsedCharacterMaxLevelListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedCharacterMaxLevel>(null, idList, result =>
			{
				// Each table has its own listener interface with a single callback name, so one
				// object can implement several of them and tell results apart by which callback
				// fires.
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedCharacterMaxLevelList(result);
			}, options);
		}

		// ParsedCharacterModel
		public static void GetParsedCharacterModelList(IGetParsedCharacterModelListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// The options array is forwarded as the same reference, so anything the caller later
			// writes into it is visible to the Ver2 call if Get reads it afterwards.
			GetParsedCharacterModelListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedCharacterModelListVer2(IGetParsedCharacterModelListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedCharacterModel>(null, idList, result =>
			{
				// The result is passed to the listener exactly as Get delivered it; this method
				// neither copies nor filters the list.
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedCharacterModelList(result);
			}, options);
		}

		// ParsedCharacterSkill
		public static void GetParsedCharacterSkillList(IGetParsedCharacterSkillListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// Same string-to-long forwarding as the other tables; only the listener type and
			// target method differ.
			GetParsedCharacterSkillListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedCharacterSkillListVer2(IGetParsedCharacterSkillListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedCharacterSkill>(null, idList, result =>
			{
				// The destroyed check and the callback sit on one line so the callback is reached
				// only when the check passes.
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedCharacterSkillList(result);
			}, options);
		}

		// ParsedCharacterVoice
		public static void GetParsedCharacterVoiceList(IGetParsedCharacterVoiceListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// Delegation keeps the table lookup in a single place, so a change to how
			// ParsedCharacterVoice rows are fetched belongs in the Ver2 method.
			GetParsedCharacterVoiceListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedCharacterVoiceListVer2(IGetParsedCharacterVoiceListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedCharacterVoice>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedCharacterVoiceList(result);
			}, options);
		}

		// ParsedChatStamp
		public static void GetParsedChatStampList(IGetParsedChatStampListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// Forwards to the Ver2 reader; the string overload adds only the id conversion.
			GetParsedChatStampListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedChatStampListVer2(IGetParsedChatStampListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedChatStamp>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedChatStampList(result);
			}, options);
		}

		// ParsedClientVersion
		public static void GetParsedClientVersionList(IGetParsedClientVersionListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// Ids are converted before the request, so any failure in StringToInt64 happens
			// synchronously in the caller's frame, before Get is called.
			GetParsedClientVersionListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedClientVersionListVer2(IGetParsedClientVersionListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedClientVersion>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedClientVersionList(result);
			}, options);
		}

		// ParsedColorCategory
		public static void GetParsedColorCategoryList(IGetParsedColorCategoryListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// Same forwarding pattern as above for the color category table.
			GetParsedColorCategoryListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedColorCategoryListVer2(IGetParsedColorCategoryListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedColorCategory>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedColorCategoryList(result);
			}, options);
		}

		// ParsedConstantProperty
		public static void GetParsedConstantPropertyList(IGetParsedConstantPropertyListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedConstantPropertyListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedConstantPropertyListVer2(IGetParsedConstantPropertyListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// The ParsedConstantProperty rows are requested through the same generic Get as every
			// other table, differing only in the type argument.
			Tables.Utils.Methods.Get<ParsedConstantProperty>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedConstantPropertyList(result);
			}, options);
		}

		// ParsedDataDrainDrop
		public static void GetParsedDataDrainDropList(IGetParsedDataDrainDropListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// Drop rows and the drain rows below are requested separately, each with its own
			// listener; nothing here joins them.
			GetParsedDataDrainDropListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedDataDrainDropListVer2(IGetParsedDataDrainDropListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedDataDrainDrop>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedDataDrainDropList(result);
			}, options);
		}

		// ParsedDataDrain
		public static void GetParsedDataDrainList(IGetParsedDataDrainListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedDataDrainListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedDataDrainListVer2(IGetParsedDataDrainListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// The listener receives the ParsedDataDrain list only if it still exists when Get
			// calls back.
			Tables.Utils.Methods.Get<ParsedDataDrain>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedDataDrainList(result);
			}, options);
		}

		// ParsedDrainTreeCondition
		public static void GetParsedDrainTreeConditionList(IGetParsedDrainTreeConditionListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// Converts and forwards; the tree condition, key and tree tables below each follow the
			// same pair.
			GetParsedDrainTreeConditionListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedDrainTreeConditionListVer2(IGetParsedDrainTreeConditionListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedDrainTreeCondition>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedDrainTreeConditionList(result);
			}, options);
		}

		// ParsedDrainTreeKey
		public static void GetParsedDrainTreeKeyList(IGetParsedDrainTreeKeyListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedDrainTreeKeyListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedDrainTreeKeyListVer2(IGetParsedDrainTreeKeyListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// The type argument ParsedDrainTreeKey selects which table Get reads.
			Tables.Utils.Methods.Get<ParsedDrainTreeKey>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedDrainTreeKeyList(result);
			}, options);
		}

		// ParsedDrainTree
		public static void GetParsedDrainTreeList(IGetParsedDrainTreeListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedDrainTreeListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedDrainTreeListVer2(IGetParsedDrainTreeListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// Passes idList through as given; an empty sequence is forwarded as empty, and its
			// meaning is left to Get.
			Tables.Utils.Methods.Get<ParsedDrainTree>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedDrainTreeList(result);
			}, options);
		}

		// ParsedEnemyAction
		public static void GetParsedEnemyActionList(IGetParsedEnemyActionListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// The enemy tables from here on repeat the string-to-long forwarding pair.
			GetParsedEnemyActionListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEnemyActionListVer2(IGetParsedEnemyActionListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedEnemyAction>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEnemyActionList(result);
			}, options);
		}

		// ParsedEnemyCondition
		public static void GetParsedEnemyConditionList(IGetParsedEnemyConditionListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEnemyConditionListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEnemyConditionListVer2(IGetParsedEnemyConditionListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedEnemyCondition>(null, idList, result =>
			{
				// The callback keeps its listener captured, so the listener stays referenced by
				// the pending callback until Get invokes or releases it.
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEnemyConditionList(result);
			}, options);
		}

		// ParsedEnemyDrop
		public static void GetParsedEnemyDropList(IGetParsedEnemyDropListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEnemyDropListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEnemyDropListVer2(IGetParsedEnemyDropListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedEnemyDrop>(null, idList, result =>
			{
				// Drop rows are delivered only to a listener that still exists when the callback
				// runs.
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEnemyDropList(result);
			}, options);
		}

		// ParsedEnemyExp
		public static void GetParsedEnemyExpList(IGetParsedEnemyExpListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEnemyExpListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEnemyExpListVer2(IGetParsedEnemyExpListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedEnemyExp>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEnemyExpList(result);
			}, options);
		}

		// ParsedEnemy
		public static void GetParsedEnemyList(IGetParsedEnemyListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEnemyListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEnemyListVer2(IGetParsedEnemyListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// ParsedEnemy rows are fetched by long id, like every Ver2 reader in this class.
			Tables.Utils.Methods.Get<ParsedEnemy>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEnemyList(result);
			}, options);
		}

		// ParsedEnemyPattern
		public static void GetParsedEnemyPatternList(IGetParsedEnemyPatternListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEnemyPatternListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEnemyPatternListVer2(IGetParsedEnemyPatternListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// Pattern and pattern sequence rows are separate requests; a caller needing both
			// issues two calls and receives two callbacks.
			Tables.Utils.Methods.Get<ParsedEnemyPattern>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEnemyPatternList(result);
			}, options);
		}

		// ParsedEnemyPatternSequence
		public static void GetParsedEnemyPatternSequenceList(IGetParsedEnemyPatternSequenceListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEnemyPatternSequenceListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEnemyPatternSequenceListVer2(IGetParsedEnemyPatternSequenceListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedEnemyPatternSequence>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEnemyPatternSequenceList(result);
			}, options);
		}

		// ParsedEnemySkill
		public static void GetParsedEnemySkillList(IGetParsedEnemySkillListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEnemySkillListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEnemySkillListVer2(IGetParsedEnemySkillListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// Same guarded callback as the other tables, here for enemy skills.
			Tables.Utils.Methods.Get<ParsedEnemySkill>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEnemySkillList(result);
			}, options);
		}

		// ParsedEquipmentExp
		public static void GetParsedEquipmentExpList(IGetParsedEquipmentExpListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEquipmentExpListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEquipmentExpListVer2(IGetParsedEquipmentExpListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// The ParsedEquipmentExp table is selected purely by the type argument to Get.
			Tables.Utils.Methods.Get<ParsedEquipmentExp>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEquipmentExpList(result);
			}, options);
		}

		// ParsedEquipment
		public static void GetParsedEquipmentList(IGetParsedEquipmentListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEquipmentListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEquipmentListVer2(IGetParsedEquipmentListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedEquipment>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEquipmentList(result);
			}, options);
		}

		// ParsedEquipmentOption
		public static void GetParsedEquipmentOptionList(IGetParsedEquipmentOptionListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// Converts the option ids and forwards to the Ver2 reader below.
			GetParsedEquipmentOptionListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEquipmentOptionListVer2(IGetParsedEquipmentOptionListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedEquipmentOption>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEquipmentOptionList(result);
			}, options);
		}

		// ParsedEvent
		public static void GetParsedEventList(IGetParsedEventListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEventListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEventListVer2(IGetParsedEventListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// ParsedEvent rows come back through the guarded callback below, unchanged.
			Tables.Utils.Methods.Get<ParsedEvent>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEventList(result);
			}, options);
		}

		// ParsedEventPoint
		public static void GetParsedEventPointList(IGetParsedEventPointListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedEventPointListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedEventPointListVer2(IGetParsedEventPointListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedEventPoint>(null, idList, result =>
			{
				// The listener is skipped if destroyed; the fetched ParsedEventPoint list is then
				// discarded.
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedEventPointList(result);
			}, options);
		}

		// EventProperty
		[Obsolete("削除されたテーブルです")]
		public static void GetParsedEventPropertyList(IGetParsedEventPropertyListListener listener,List<string> idList)
		{
			// Marked Obsolete, so any use is flagged at build time. It takes a List because the
			// loop below needs Count and the indexer, and it has no options parameter. conds stays
			// null when idList is null, so getList receives no conditions at all.
			UnityLibs.Column[] conds = null;
			if (idList != null) 
			{
				// The array is sized to the id count, so an empty list yields a zero-length array,
				// which is a different argument to getList than the null used for a null list.
				conds = new UnityLibs.Column[idList.Count];
				for(int i = 0;i<idList.Count;++i)
					conds[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);	
			}
			// getList returns raw EventProperty models, which this method converts to
			// ParsedEventProperty itself instead of relying on the generic table reader.
			Database.Instance.getList<EventProperty>(result =>
			{
				// The check runs before the conversion loop, so no ParsedEventProperty objects are
				// built for a listener that is already gone.
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					List<ParsedEventProperty> parsedResult = new List<ParsedEventProperty>();
					// One parsed object is made per returned row, in the order getList delivered
					// them; zero rows give an empty list, which is still delivered.
					foreach(var model in result)
					{
						parsedResult.Add(new ParsedEventProperty(model));
					}
					// The listener receives a new list created for this call, separate from the
					// raw result.
					listener.OnGetParsedEventPropertyList(parsedResult);
				}
			}, conds);
		}

		// ParsedGashaCountReset
		public static void GetParsedGashaCountResetList(IGetParsedGashaCountResetListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// The gasha tables again use the string-to-long forwarding pair.
			GetParsedGashaCountResetListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedGashaCountResetListVer2(IGetParsedGashaCountResetListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedGashaCountReset>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedGashaCountResetList(result);
			}, options);
		}

		// ParsedGashaDischargeGroup
		public static void GetParsedGashaDischargeGroupList(IGetParsedGashaDischargeGroupListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedGashaDischargeGroupListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedGashaDischargeGroupListVer2(IGetParsedGashaDischargeGroupListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			// Discharge group rows are fetched by long id through the same generic Get.
			Tables.Utils.Methods.Get<ParsedGashaDischargeGroup>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedGashaDischargeGroupList(result);
			}, options);
		}

		// ParsedGashaExtraReward
		public static void GetParsedGashaExtraRewardList(IGetParsedGashaExtraRewardListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			GetParsedGashaExtraRewardListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedGashaExtraRewardListVer2(IGetParsedGashaExtraRewardListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedGashaExtraReward>(null, idList, result =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedGashaExtraRewardList(result);
			}, options);
		}

		// GashaGroup
		public static void GetParsedGashaGroupList(IGetParsedGashaGroupListListener listener,List<string> idList)
		{
			// GashaGroup uses the raw database path like EventProperty but is not marked Obsolete;
			// as there, a null idList leaves conds null.
			UnityLibs.Column[] conds = null;
			if (idList != null) 
			{
				conds = new UnityLibs.Column[idList.Count];
				for(int i = 0;i<idList.Count;++i)
					conds[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);	
			}
			Database.Instance.getList<GashaGroup>(result =>
			{
				// Here every row is wrapped into a ParsedGashaGroup before the listener check, so
				// the conversion runs even when the listener has been destroyed and the result is
				// then dropped.
				List<ParsedGashaGroup> parsedResult = new List<ParsedGashaGroup>();
				foreach(var model in result)
				{
					// Rows are converted one by one in the order getList returned them.
					parsedResult.Add(new ParsedGashaGroup(model));
				}
				// The listener is called only while it still exists.
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedGashaGroupList(parsedResult);
			}, conds);
		}

		// ParsedGasha
		public static void GetParsedGashaList(IGetParsedGashaListListener listener,IEnumerable<string> idList,params RequestOption[] options)
		{
			// Converts string ids and forwards, so string and long callers reach the same
			// ParsedGasha lookup.
			GetParsedGashaListVer2(listener, ModelsHelper.StringToInt64(idList), options);
		}
		public static void GetParsedGashaListVer2(IGetParsedGashaListListener listener,IEnumerable<long> idList,params RequestOption[] options)
		{
			Tables.Utils.Methods.Get<ParsedGasha>(null, idList, result =>
			{
				// As in every Ver2 reader, the result goes to the listener untouched, and only
				// when it still exists.
				if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedGashaList(result);
			}, options);
		}

	}
}
