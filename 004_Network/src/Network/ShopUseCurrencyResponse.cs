/*
 * Handles the reply to spending currency in the shop. The success and error paths read the same
 * fields into gv.Instance.UserData: wp, dp and their update dates on the first parameter entry,
 * max_wp and max_dp on the first max-value entry, then the balance and the max_value list. Both
 * then parse quest_list and call complete last. They differ only in how the balance is read and
 * applied.
 */
using ModelsUtil;

namespace Network
{
	// Response クラス定義
	public class ShopUseCurrencyResponse : ResponseBase
	{
		/// <summary>
		/// Nullable so the error path can keep a missing user_currency as null instead of a number.
		/// </summary>
		public System.Nullable<long> UserCurrency{ get; private set; }
		/// <summary>
		/// A public field rather than a property, filled from quest_list on both paths.
		/// </summary>
		public System.Collections.Generic.List<Model.QuestState> QuestList;
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, System.Collections.Generic.Dictionary<string, object> response )
		{
			UserCurrency = ModelsUtil.ModelsHelper.OptionallyGetValue<long>( response, "user_currency", 0, true );
			var max_value = Utils.ModelUserMethods.ParseToMaxValueList( "max_value", response );
			// Index 0 picks the first entry of the user's parameter list. Each OptionallySet call
			// receives a nullable value read from response, and the date fields are read with a
			// null fallback.
			gv.Instance.UserData.GetParameterList( a =>
			{
				a.OptionallyGetValue( 0, true, b =>
				{
					b.OptionallySetWp( response.GetNullableValue<long>( "wp" ) ).OptionallySetWpUpdateDate( response.OptionallyGetValue<string>( "wp_update_date", () => null, false ) ).OptionallySetDp( response.GetNullableValue<long>( "dp" ) ).OptionallySetDpUpdateDate( response.OptionallyGetValue<string>( "dp_update_date", () => null, false ) );
				} );
			} ).GetMaxValueList( a =>
			{
				a.OptionallyGetValue( 0, true, b =>
				{
					b.OptionallySetMaxWp( response.GetNullableValue<long>( "max_wp" ) ).OptionallySetMaxDp( response.GetNullableValue<long>( "max_dp" ) );
				} );
			} ).SetCurrency( UserCurrency.Value ).OptionallySetMaxValueList( max_value );
			QuestList = Utils.ModelUserMethods.ParseToList( "quest_list", response, Param => Model.QuestState.createQuestState( Param ) );
			complete();
		}
		/// <summary>
		/// Same store updates as success, but user_currency is read with GetNullableValue and
		/// passed to OptionallySetCurrency as a nullable, so an error body may leave the balance
		/// out.
		/// </summary>
		public override void error( HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, System.Collections.Generic.Dictionary<string, object> response )
		{
			UserCurrency = response.GetNullableValue<long>( "user_currency" );
			var max_value = Utils.ModelUserMethods.ParseToMaxValueList( "max_value", response );
			gv.Instance.UserData.GetParameterList( a =>
			{
				a.OptionallyGetValue( 0, true, b =>
				{
					b.OptionallySetWp( response.GetNullableValue<long>( "wp" ) ).OptionallySetWpUpdateDate( response.OptionallyGetValue<string>( "wp_update_date", () => null, false ) ).OptionallySetDp( response.GetNullableValue<long>( "dp" ) ).OptionallySetDpUpdateDate( response.OptionallyGetValue<string>( "dp_update_date", () => null, false ) );
				} );
			} ).GetMaxValueList( a =>
			{
				a.OptionallyGetValue( 0, true, b =>
				{
					b.OptionallySetMaxWp( response.GetNullableValue<long>( "max_wp" ) ).OptionallySetMaxDp( response.GetNullableValue<long>( "max_dp" ) );
				} );
			} ).OptionallySetCurrency( UserCurrency ).OptionallySetMaxValueList( max_value );
			QuestList = Utils.ModelUserMethods.ParseToList( "quest_list", response, Param => Model.QuestState.createQuestState( Param ) );
			complete();
		}
	}
}
