#pragma warning disable 0108
namespace Network
{
	public partial class RequestHelper
	{
		/// <summary>
		/// Fetches DrainTreeCondition rows by the drain_tree_id column. DreinTreeIdList must not be
		/// null: its Count is read at once with no check, so a null list throws
		/// NullReferenceException before any request is made, unlike the id-based methods below,
		/// which have a null branch.
		/// </summary>
		public static void GetDrainTreeConditionListByDrainTreeId(IGetDrainTreeConditionListListener Listener, System.Collections.Generic.List<string> DreinTreeIdList)
		{
			// One Column per id, so the array length equals the list length; an empty list gives a
			// zero-length array, never null.
			UnityLibs.Column[] conditions = new UnityLibs.Column[DreinTreeIdList.Count];

			for (int index = 0; index < DreinTreeIdList.Count; index++)
			{
				// Each condition pairs "drain_tree_id" with one id, using ConditionType.Eq and
				// ConjuctionType.Or; for ["10","11"] this gives conditions[0] with "10" and
				// conditions[1] with "11". Duplicate ids are not removed and produce repeated
				// columns.
				conditions[index] = new UnityLibs.Column("drain_tree_id", DreinTreeIdList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
			}

			// The rows reach the caller only through this callback; the method itself returns
			// nothing, so any work on the result belongs in OnGetDrainTreeConditionList.
			Database.Instance.getList<Model.Master.DrainTreeCondition>(
				(result) =>
				{
					// When IsDestroyedObject returns true for the listener, the result is dropped
					// and no listener method runs, so the caller gets no notice at all.
					if (!Utils.Methods.IsDestroyedObject(Listener))
					{
						Listener.OnGetDrainTreeConditionList(result);
					}
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ドレインツリー鍵テーブルのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedDrainTreeKeyList を使用してください")]
		public static void GetDrainTreeKeyList(IGetDrainTreeKeyListListener listener, System.Collections.Generic.List<string>idList )
		{
			// conditions stays null when idList is null, and that null is passed to getList as it
			// is; an empty idList instead gives a zero-length array, so the two inputs reach
			// getList differently.
			UnityLibs.Column[] conditions = null;

			// This null branch is what lets a caller pass null here, which the by-drain-tree-id
			// and by-data-drain-id methods do not allow.
			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					// Each entry becomes a Column on "id" with Eq and Or, kept in list order;
					// ["a","b","c"] gives three columns, index 0 to 2.
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// The Obsolete attribute gives every call site a warning naming
			// GetParsedDrainTreeKeyList, but since it is not marked as an error the method still
			// builds and runs, querying DrainTreeKey rows.
			Database.Instance.getList<Model.Master.DrainTreeKey>(
				(result) =>
				{
					// The if has no braces, so it guards only the next line; a statement added
					// below it would run even for a destroyed listener.
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetDrainTreeKeyList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ドレインツリーテーブルのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedDrainTreeList を使用してください")]
		public static void GetDrainTreeList(IGetDrainTreeListListener listener, System.Collections.Generic.List<string>idList )
		{
			// Same null handling as the key table: a null idList leaves conditions null, a
			// non-null one is sized to its Count.
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					// Every slot of the array is filled by this loop, so no null Column entries
					// are passed on.
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Rows are typed as Model.Master.DrainTree, the same type
			// GetDrainTreeListByDataDrainId requests, and both deliver through OnGetDrainTreeList,
			// so a listener cannot tell from the call which method produced a list.
			Database.Instance.getList<Model.Master.DrainTree>(
				(result) =>
				{
					// Same guard as the other deprecated methods: one unbraced statement, skipped
					// when IsDestroyedObject returns true.
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetDrainTreeList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ドレインデータIDからドレインツリー一覧を取得する
		/// </summary>
		public static void GetDrainTreeListByDataDrainId(IGetDrainTreeListListener Listener, System.Collections.Generic.List<string> DataDrainIdList)
		{
			// DataDrainIdList must not be null; its Count is read here with no check, so null
			// throws before getList is called.
			UnityLibs.Column[] conditions = new UnityLibs.Column[DataDrainIdList.Count];

			for (int index = 0; index < DataDrainIdList.Count; index++)
			{
				// Filters on "data_drain_id" instead of "id", one Eq/Or column per entry; ["5"]
				// gives a single column carrying "5".
				conditions[index] = new UnityLibs.Column("data_drain_id", DataDrainIdList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
			}

			// Shares the DrainTree result type and listener interface with GetDrainTreeList, so an
			// object listening to both receives both lists through the same method.
			Database.Instance.getList<Model.Master.DrainTree>(
				(Result) =>
				{
					// Guard and call sit on one line; OnGetDrainTreeList receives Result only when
					// IsDestroyedObject returns false.
					if(!Utils.Methods.IsDestroyedObject(Listener))Listener.OnGetDrainTreeList(Result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// 敵行動リストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEnemyActionList を使用してください")]
		public static void GetEnemyActionList(IGetEnemyActionListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				// Array length equals idList.Count and the loop fills every index, so the
				// conditions match the ids one to one.
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries EnemyAction rows; the list is delivered through OnGetEnemyActionList.
			Database.Instance.getList<Model.Master.EnemyAction>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEnemyActionList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// 敵条件リストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEnemyConditionList を使用してください")]
		public static void GetEnemyConditionList(IGetEnemyConditionListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				// Sized from the list before the loop; with zero ids this is an empty array rather
				// than null.
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries EnemyCondition rows; delivered through OnGetEnemyConditionList when the
			// listener passes the destroyed check.
			Database.Instance.getList<Model.Master.EnemyCondition>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEnemyConditionList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ドロップアイテムのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEnemyDropList を使用してください")]
		public static void GetEnemyDropList(IGetEnemyDropListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					// One "id" column per entry; the same id given twice yields two identical
					// columns.
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries EnemyDrop rows and forwards them to OnGetEnemyDropList.
			Database.Instance.getList<Model.Master.EnemyDrop>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEnemyDropList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// 経験値管理を取得するリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEnemyExpList を使用してください")]
		public static void GetEnemyExpList(IGetEnemyExpListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries EnemyExp rows; the Obsolete warning points callers at GetParsedEnemyExpList.
			Database.Instance.getList<Model.Master.EnemyExp>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEnemyExpList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// 敵リストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEnemyList を使用してください")]
		public static void GetEnemyList(IGetEnemyListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries Enemy rows; a null idList passes null conditions on to getList.
			Database.Instance.getList<Model.Master.Enemy>(
				(result) =>
				{
					// Skipped without notice when IsDestroyedObject returns true for the listener.
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEnemyList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// 敵パターンリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEnemyPatternList を使用してください")]
		public static void GetEnemyPatternList(IGetEnemyPatternListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries EnemyPattern rows and forwards them to OnGetEnemyPatternList.
			Database.Instance.getList<Model.Master.EnemyPattern>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEnemyPatternList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// 敵パターンシーケンスリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEnemyPatternSequenceList を使用してください")]
		public static void GetEnemyPatternSequenceList(IGetEnemyPatternSequenceListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries EnemyPatternSequence rows; the result type is separate from EnemyPattern,
			// with its own listener method.
			Database.Instance.getList<Model.Master.EnemyPatternSequence>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEnemyPatternSequenceList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// 敵技リストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEnemySkillList を使用してください")]
		public static void GetEnemySkillList(IGetEnemySkillListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries EnemySkill rows and forwards them to OnGetEnemySkillList.
			Database.Instance.getList<Model.Master.EnemySkill>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEnemySkillList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// 武器・防具の経験値テーブルのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEquipmentExpList を使用してください")]
		public static void GetEquipmentExpList(IGetEquipmentExpListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries EquipmentExp rows; the listener is called through OnGetEquipmentExpList.
			Database.Instance.getList<Model.Master.EquipmentExp>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEquipmentExpList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// 武器・防具のリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEquipmentList を使用してください")]
		public static void GetEquipmentList(IGetEquipmentListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries Equipment rows and forwards them to OnGetEquipmentList.
			Database.Instance.getList<Model.Master.Equipment>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEquipmentList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// 武器・防具のオプションテーブルのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEquipmentOptionList を使用してください")]
		public static void GetEquipmentOptionList(IGetEquipmentOptionListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries EquipmentOption rows and forwards them to OnGetEquipmentOptionList.
			Database.Instance.getList<Model.Master.EquipmentOption>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEquipmentOptionList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// イベントリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEventList を使用してください")]
		public static void GetEventList(IGetEventListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries Event rows; delivered through OnGetEventList.
			Database.Instance.getList<Model.Master.Event>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEventList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// イベントポイントリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedEventPointList を使用してください")]
		public static void GetEventPointList(IGetEventPointListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries EventPoint rows; delivered through OnGetEventPointList.
			Database.Instance.getList<Model.Master.EventPoint>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEventPointList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// イベントプロパティテーブルのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("削除されたテーブルです")]
		public static void GetEventPropertyList(IGetEventPropertyListListener listener, System.Collections.Generic.List<string>idList )
		{
			// Unlike the other Obsolete messages in this class, the one on this method names no
			// GetParsed replacement; the body is still the same id-list request.
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Still queries EventProperty rows through getList with the conditions built above.
			Database.Instance.getList<Model.Master.EventProperty>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetEventPropertyList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ガシャ回数リセットテーブルリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedGashaCountResetList を使用してください")]
		public static void GetGashaCountResetList(IGetGashaCountResetListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries GashaCountReset rows and forwards them to OnGetGashaCountResetList.
			Database.Instance.getList<Model.Master.GashaCountReset>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetGashaCountResetList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ガシャ排出グループリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedGashaDischargeGroupList を使用してください")]
		public static void GetGashaDischargeGroupList(IGetGashaDischargeGroupListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries GashaDischargeGroup rows; delivered through OnGetGashaDischargeGroupList.
			Database.Instance.getList<Model.Master.GashaDischargeGroup>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetGashaDischargeGroupList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ガシャ追加報酬テーブルリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedGashaExtraRewardList を使用してください")]
		public static void GetGashaExtraRewardList(IGetGashaExtraRewardListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries GashaExtraReward rows; delivered through OnGetGashaExtraRewardList.
			Database.Instance.getList<Model.Master.GashaExtraReward>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetGashaExtraRewardList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ガシャグループリストのリクエスト
		/// </summary>
		public static void GetGashaGroupList(IGetGashaGroupListListener listener, System.Collections.Generic.List<string>idList )
		{
			// The only id-based method here with no Obsolete attribute, so calls to it raise no
			// warning; its null and empty handling matches the others.
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			Database.Instance.getList<Model.Master.GashaGroup>(
				(result) =>
				{
					// The result goes to OnGetGashaGroupList with no IsDestroyedObject test, so
					// the call happens whatever state the listener is in, and a null listener
					// would throw NullReferenceException here inside the callback.
					listener.OnGetGashaGroupList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ガシャリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedGashaList を使用してください")]
		public static void GetGashaList(IGetGashaListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries Gasha rows; the GashaGroup, GashaPackage and GashaSale tables each have
			// their own method and listener.
			Database.Instance.getList<Model.Master.Gasha>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetGashaList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ガシャパッケージリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedGashaPackageList を使用してください")]
		public static void GetGashaPackageList(IGetGashaPackageListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries GashaPackage rows and forwards them to OnGetGashaPackageList.
			Database.Instance.getList<Model.Master.GashaPackage>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetGashaPackageList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ガシャセールリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedGashaSaleList を使用してください")]
		public static void GetGashaSaleList(IGetGashaSaleListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries GashaSale rows; delivered through OnGetGashaSaleList.
			Database.Instance.getList<Model.Master.GashaSale>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetGashaSaleList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ギフトリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedGiftList を使用してください")]
		public static void GetGiftList(IGetGiftListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries Gift rows; delivered through OnGetGiftList.
			Database.Instance.getList<Model.Master.Gift>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetGiftList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ガイドメッセージテーブルのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedGuideMessageList を使用してください")]
		public static void GetGuideMessageList(IGetGuideMessageListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries GuideMessage rows and forwards them to OnGetGuideMessageList.
			Database.Instance.getList<Model.Master.GuideMessage>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetGuideMessageList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ガイド音声テーブルのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedGuideVoiceList を使用してください")]
		public static void GetGuideVoiceList(IGetGuideVoiceListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries GuideVoice rows and forwards them to OnGetGuideVoiceList.
			Database.Instance.getList<Model.Master.GuideVoice>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetGuideVoiceList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// ホーム画面オブジェクトテーブルのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedHomeObjectList を使用してください")]
		public static void GetHomeObjectList(IGetHomeObjectListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries HomeObject rows; delivered through OnGetHomeObjectList.
			Database.Instance.getList<Model.Master.HomeObject>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetHomeObjectList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// インフォメーション贈り物テーブルのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedInformationGiftList を使用してください")]
		public static void GetInformationGiftList(IGetInformationGiftListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries InformationGift rows, a table apart from Information with its own listener
			// method.
			Database.Instance.getList<Model.Master.InformationGift>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetInformationGiftList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// インフォメーションリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedInformationList を使用してください")]
		public static void GetInformationList(IGetInformationListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries Information rows and forwards them to OnGetInformationList.
			Database.Instance.getList<Model.Master.Information>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetInformationList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// アイテム進捗過程テーブルリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedItemBatchProgressList を使用してください")]
		public static void GetItemBatchProgressList(IGetItemBatchProgressListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries ItemBatchProgress rows; delivered through OnGetItemBatchProgressList.
			Database.Instance.getList<Model.Master.ItemBatchProgress>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetItemBatchProgressList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// アイテム分類リストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedItemCategoryList を使用してください")]
		public static void GetItemCategoryList(IGetItemCategoryListListener listener, System.Collections.Generic.List<string>idList )
		{
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries ItemCategory rows; delivered through OnGetItemCategoryList.
			Database.Instance.getList<Model.Master.ItemCategory>(
				(result) =>
				{
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetItemCategoryList(result);
				}
				,
				conditions
			);
		}

		/// <summary>
		/// アイテムリストのリクエスト
		/// </summary>
		[System.ObsoleteAttribute("GetParsedItemList を使用してください")]
		public static void GetItemList(IGetItemListListener listener, System.Collections.Generic.List<string>idList )
		{
			// Same shape as every id-based request above: null stays null, otherwise one column
			// per id.
			UnityLibs.Column[] conditions = null;

			if(idList != null)
			{
				conditions = new UnityLibs.Column[idList.Count];
	
				for (int index = 0; index < idList.Count; index++)
				{
					conditions[index] = new UnityLibs.Column("id", idList[index], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}

			// Queries Item rows; the Obsolete warning points callers at GetParsedItemList.
			Database.Instance.getList<Model.Master.Item>(
				(result) =>
				{
					// As in the other deprecated methods, nothing is called when IsDestroyedObject
					// returns true.
					if(!Utils.Methods.IsDestroyedObject(listener))
						listener.OnGetItemList(result);
				}
				,
				conditions
			);
		}
	}
}
#pragma warning restore 0108
