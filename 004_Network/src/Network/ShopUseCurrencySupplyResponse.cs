/*
 * Handles the shop currency supply response on both success and error by writing the returned
 * values into the global user data. The wp and dp values and their update dates go to the first
 * Parameter, max wp and max dp go to the first MaxValue, and then come the currency, the merged
 * items and the max value list. After that the quest list is parsed and complete() is called. The
 * two paths differ only in how the currency is read and set.
 */
using UnityEngine;
using System;
using ModelsUtil;



using System.Collections.Generic;
using Network;
using Utils;
using Model;
using static Model.User;
using ModelsUtil;
namespace Network
{
	public class ShopUseCurrencySupplyResponse : ResponseBase
	{
		/// <summary>
		/// Stays null until success or error has run.
		/// </summary>
		private System.Nullable<System.Int64> userCurrency = null;
		public List<QuestState> QuestList = null;
		
		public System.Nullable<System.Int64> UserCurrency
		{
			get
			{
				return userCurrency;
			}
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response)
		{
			// An absent key becomes 0, so the chain below can read userCurrency.Value and pass it
			// to SetCurrency.
			this.userCurrency = ModelsHelper.OptionallyGetValue<System.Int64>((IDictionary<string,object>)response,"user_currency",(System.Int64)0, true);
			// Parsed before the chain, and applied at the end of the chain by
			// OptionallySetMaxValueList.
			var maxValue = Utils.ModelUserMethods.ParseToMaxValueList("max_value",response);
			
			// The chained calls run in a fixed order: parameters, max values, currency, items,
			// then the max value list.
			UniqueComponent<gv>.Instance.UserData.GetParameterList(delegate(List<Parameter> paramParameterList) {
				// Only element 0 of the parameter list is updated. A missing update date is passed
				// as null.
				ModelsHelper.OptionallyGetValue<Parameter>(paramParameterList,0,true, delegate(Parameter a) {
					a.OptionallySetWp(response.GetNullableValue<System.Int64>("wp"))
						.OptionallySetWpUpdateDate(ModelsHelper.OptionallyGetValue<System.String>((IDictionary<string,object>)response,"wp_update_date",()=>{return (System.String)null;}, false))
						.OptionallySetDp(response.GetNullableValue<System.Int64>("dp"))
						.OptionallySetDpUpdateDate(ModelsHelper.OptionallyGetValue<System.String>((IDictionary<string,object>)response,"dp_update_date",()=>{return (System.String)null;}, false))
					;
				});
			}).GetMaxValueList(delegate(List<MaxValue> paramMaxValueList) {
				// As with the parameters, only the first MaxValue receives max_wp and max_dp.
				ModelsHelper.OptionallyGetValue<MaxValue>(paramMaxValueList,0,true, delegate(MaxValue a) {
					a.OptionallySetMaxWp(response.GetNullableValue<System.Int64>("max_wp"))
						.OptionallySetMaxDp(response.GetNullableValue<System.Int64>("max_dp"))
					;
				});
			})
				.SetCurrency(userCurrency.Value)
				.MergeItemByMove(Utils.ModelUserMethods.ParseToItemList("item",response))
				.OptionallySetMaxValueList(maxValue);

			// The quest list is parsed after the user data is updated, and complete() comes last.
			QuestList = Utils.ModelUserMethods.ParseToList<QuestState>("quest_list",response, (Param)=>{return QuestState.createQuestState(Param);});

			complete();
		}

		public override void error(HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response)
		{
			// Unlike the success path, an absent key leaves this null. The nullable is then passed
			// to OptionallySetCurrency rather than SetCurrency.
			this.userCurrency	= ModelsHelper.GetNullableValue<System.Int64>(response,"user_currency");

			var maxValue = Utils.ModelUserMethods.ParseToMaxValueList("max_value",response);
			UniqueComponent<gv>.Instance.UserData.GetParameterList(delegate(List<Parameter> paramParameterList) {
				ModelsHelper.OptionallyGetValue<Parameter>(paramParameterList,0,true, delegate(Parameter a) {
					a.OptionallySetWp(response.GetNullableValue<System.Int64>("wp"))
						.OptionallySetWpUpdateDate(ModelsHelper.OptionallyGetValue<System.String>((IDictionary<string,object>)response,"wp_update_date",()=>{return (System.String)null;}, false))
						.OptionallySetDp(response.GetNullableValue<System.Int64>("dp"))
						.OptionallySetDpUpdateDate(ModelsHelper.OptionallyGetValue<System.String>((IDictionary<string,object>)response,"dp_update_date",()=>{return (System.String)null;}, false))
					;
				});
			}).GetMaxValueList(delegate(List<MaxValue> paramMaxValueList) {
				ModelsHelper.OptionallyGetValue<MaxValue>(paramMaxValueList,0,true, delegate(MaxValue a) {
					a.OptionallySetMaxWp(response.GetNullableValue<System.Int64>("max_wp"))
						.OptionallySetMaxDp(response.GetNullableValue<System.Int64>("max_dp"))
					;
				});
			})
				.OptionallySetCurrency(userCurrency)
				.MergeItemByMove(Utils.ModelUserMethods.ParseToItemList("item",response))
				.OptionallySetMaxValueList(maxValue);

			// Even the error path replaces QuestList and calls complete().
			QuestList = Utils.ModelUserMethods.ParseToList<QuestState>("quest_list",response, (Param)=>{return QuestState.createQuestState(Param);});

			complete();
		}
	}
}
