/*
 * Holds one row of the gasha master table as thirty-three string properties and moves it between a
 * string-keyed map, a Hashtable, a Column list and a Dictionary. createGasha builds a new instance
 * from a map, while deserialize overwrites an existing one after passing the Hashtable to the base
 * class. serialize hands a Column list to the base and returns its result, and createTable returns
 * a plain Dictionary of the same keys. setSchema declares every key as TEXT with id as primary
 * key, so counts, prices, flags and dates all travel as strings. All five mappings must use
 * identical key spellings in the same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;

namespace Model.Master
{
    public class Gasha : ModelBaseForMaster
	{
        /// <summary>
        /// The constant lets code name the table without creating a Gasha; the TableName property
        /// returns the same text for instances.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "gasha";
        }
        ///
        /// Constructor
        ///
        public Gasha()
        {
        }

        public override string TableName
        {
            get{
                return Constants.TableName;
            }
        }
		///<summary>ガシャID</summary> 
		public string Id
		{ 
			get;
			set;
		}

		///<summary>名前</summary> 
		public string Name
		{ 
			get;
			set;
		}

		///<summary>キャプション</summary> 
		public string Caption
		{ 
			get;
			set;
		}

		///<summary>広告</summary> 
		public string Advertisement
		{ 
			get;
			set;
		}

		///<summary>グループ番号</summary> 
		public string GroupNo
		{ 
			get;
			set;
		}

		///<summary>種別</summary> 
		public string Type
		{ 
			get;
			set;
		}

		///<summary>アイテムID</summary> 
		public string ItemId
		{ 
			get;
			set;
		}

		///<summary>ポイント</summary> 
		public string Point
		{ 
			get;
			set;
		}

		///<summary>実行回数</summary> 
		public string ExecuteCount
		{ 
			// Held as text like every column; parse it, for example int.Parse("10") giving 10,
			// before doing arithmetic, because string ordering puts "10" before "9".
			get;
			set;
		}

		///<summary>場数目変更フラグ</summary> 
		public string ChangeExecuteCountFlg
		{ 
			get;
			set;
		}

		///<summary>リトライ回数</summary> 
		public string RetryCount
		{ 
			get;
			set;
		}

		///<summary>制限日数・回数区分</summary> 
		public string LimitType
		{ 
			get;
			set;
		}

		///<summary>制限回数</summary> 
		public string LimitCount
		{ 
			get;
			set;
		}

		///<summary>タダ引き</summary> 
		public string FreeChargeHour
		{ 
			get;
			set;
		}

		///<summary>金額制限</summary> 
		public string LimitPrice
		{ 
			// Like the other amounts and counts, this arrives through Convert.ToString in
			// createGasha, so a numeric 500 is stored as "500".
			get;
			set;
		}

		///<summary>表示開始日</summary> 
		public string DisplayStartDate
		{ 
			// Kept as the raw text received; no date parsing happens anywhere in this class, so
			// any format check belongs to the caller.
			get;
			set;
		}

		///<summary>表示終了日</summary> 
		public string DisplayEndDate
		{ 
			get;
			set;
		}

		///<summary>表示期間フラグ</summary> 
		public string DisplayDateFlg
		{ 
			get;
			set;
		}

		///<summary>街導入日</summary> 
		public string RookieDate
		{ 
			get;
			set;
		}

		///<summary>街導入日起算日</summary> 
		public string RookieDay
		{ 
			get;
			set;
		}

		///<summary>ガシャグループID</summary> 
		public string GashaGroupId
		{ 
			get;
			set;
		}

		///<summary>ガシャ排出グループ番号</summary> 
		public string GashaDischargeGroupNo
		{ 
			get;
			set;
		}

		///<summary>表示対象外職業ID</summary> 
		public string DisplayJobId
		{ 
			get;
			set;
		}

		///<summary>表示フラグ</summary> 
		public string DisplayFlg
		{ 
			get;
			set;
		}

		///<summary>表示順</summary> 
		public string Priority
		{ 
			// Because this display order is a string, an ordinal sort places "10" ahead of "9";
			// convert it to a number before ordering gashas by it.
			get;
			set;
		}

		///<summary>画像ID</summary> 
		public string ImageId
		{ 
			get;
			set;
		}

		///<summary>チケ使用時ボタンID</summary> 
		public string TicketButtonId
		{ 
			get;
			set;
		}

		///<summary>支払い時ボタンID</summary> 
		public string PaymentButtonId
		{ 
			get;
			set;
		}

		///<summary>タブID</summary> 
		public string TabId
		{ 
			get;
			set;
		}

		///<summary>ボタン番号</summary> 
		public string ButtonNo
		{ 
			get;
			set;
		}

		///<summary>削除フラグ</summary> 
		public string DeleteFlg
		{ 
			get;
			set;
		}


        /// <summary>
        /// Has no summary; it is filled from insert_date and written back under the same key, like
        /// UpdateDate below.
        /// </summary>
        public string InsertDate
		{ 
			get;
			set;
		}

		/// <summary>
		/// Last column in every mapping of this class; the schema, serialize, deserialize and
		/// createTable all end with it.
		/// </summary>
		public string UpdateDate
		{ 
			get;
			set;
		}


        /// <summary>
        /// Reads each of the thirty-three keys through ModelsHelper.TryGetValue and turns the
        /// result into text with Convert.ToString, so a map value of 100 for limit_price becomes
        /// "100"; unlike deserialize, no cast is made, so values of any type are converted rather
        /// than rejected.
        /// </summary>
        public static Gasha createGasha(IDictionary<string, object >param )
        {
            var result =                new Gasha ();

            // Each read writes a different property, so the order of these lines does not change
            // the result.
            result.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "id"));
            result.Name = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "name"));
            result.Caption = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "caption"));
            result.Advertisement = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "advertisement"));
            result.GroupNo = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "group_no"));
            result.Type = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "type"));
            result.ItemId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "item_id"));
            result.Point = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "point"));
            result.ExecuteCount = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "execute_count"));
            result.ChangeExecuteCountFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "change_execute_count_flg"));
            result.RetryCount = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "retry_count"));
            result.LimitType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "limit_type"));
            result.LimitCount = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "limit_count"));
            result.FreeChargeHour = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "free_charge_hour"));
            result.LimitPrice = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "limit_price"));
            result.DisplayStartDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "display_start_date"));
            result.DisplayEndDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "display_end_date"));
            result.DisplayDateFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "display_date_flg"));
            result.RookieDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "rookie_date"));
            result.RookieDay = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "rookie_day"));
            result.GashaGroupId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "gasha_group_id"));
            result.GashaDischargeGroupNo = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "gasha_discharge_group_no"));
            result.DisplayJobId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "display_job_id"));
            result.DisplayFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "display_flg"));
            result.Priority = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "priority"));
            result.ImageId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "image_id"));
            result.TicketButtonId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "ticket_button_id"));
            result.PaymentButtonId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "payment_button_id"));
            result.TabId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "tab_id"));
            result.ButtonNo = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "button_no"));
            result.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "delete_flg"));
            result.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "insert_date"));
            // The instance is returned as built: no property is checked for presence, format or
            // range.
            result.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "update_date"));
			return result;
        }


		/// <summary>
		/// Builds the column definitions in the order id through update_date and passes them to the
		/// base; the same order is repeated in serialize, deserialize and createTable.
		/// </summary>
		protected override void setSchema( List<Schema> Param)
		{
			 
		    var List = new List<Schema>();
			
			// Only id carries the Primary_Key attribute, so it is the single key column; the other
			// thirty-two are plain TEXT.
			List.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));

			
			List.Add(new Schema("TEXT", "name" ));
			
			List.Add(new Schema("TEXT", "caption" ));
			
			List.Add(new Schema("TEXT", "advertisement" ));
			
			List.Add(new Schema("TEXT", "group_no" ));
			
			List.Add(new Schema("TEXT", "type" ));
			
			List.Add(new Schema("TEXT", "item_id" ));
			
			List.Add(new Schema("TEXT", "point" ));
			
			List.Add(new Schema("TEXT", "execute_count" ));
			
			List.Add(new Schema("TEXT", "change_execute_count_flg" ));
			
			List.Add(new Schema("TEXT", "retry_count" ));
			
			List.Add(new Schema("TEXT", "limit_type" ));
			
			List.Add(new Schema("TEXT", "limit_count" ));
			
			List.Add(new Schema("TEXT", "free_charge_hour" ));
			
			List.Add(new Schema("TEXT", "limit_price" ));
			
			List.Add(new Schema("TEXT", "display_start_date" ));
			
			List.Add(new Schema("TEXT", "display_end_date" ));
			
			List.Add(new Schema("TEXT", "display_date_flg" ));
			
			List.Add(new Schema("TEXT", "rookie_date" ));
			
			List.Add(new Schema("TEXT", "rookie_day" ));
			
			List.Add(new Schema("TEXT", "gasha_group_id" ));
			
			List.Add(new Schema("TEXT", "gasha_discharge_group_no" ));
			
			List.Add(new Schema("TEXT", "display_job_id" ));
			
			List.Add(new Schema("TEXT", "display_flg" ));
			
			List.Add(new Schema("TEXT", "priority" ));
			
			List.Add(new Schema("TEXT", "image_id" ));
			
			List.Add(new Schema("TEXT", "ticket_button_id" ));
			
			List.Add(new Schema("TEXT", "payment_button_id" ));
			
			List.Add(new Schema("TEXT", "tab_id" ));
			
			List.Add(new Schema("TEXT", "button_no" ));
			
			List.Add(new Schema("TEXT", "delete_flg" ));
			
			List.Add(new Schema("TEXT", "insert_date" ));
			
			List.Add(new Schema("TEXT", "update_date" ));
			

			
			// The base class receives the finished list, so a property added here but not to
			// serialize, deserialize, createTable and createGasha is left out of those mappings.
			base.setSchema(List);
		}

		
		/// <summary>
		/// Pairs each key with its current property value, nulls included, and returns whatever
		/// base.serialize makes of the list.
		/// </summary>
		public override List<Column> serialize() 
		{
			List<Column> List = new List<Column>();
			
			// Key strings here must equal those in setSchema exactly; "itemid" in place of
			// "item_id" would pair the value with a name the schema does not declare.
			List.Add(new Column("id",  Id) );
			List.Add(new Column("name",  Name) );
			List.Add(new Column("caption",  Caption) );
			List.Add(new Column("advertisement",  Advertisement) );
			List.Add(new Column("group_no",  GroupNo) );
			List.Add(new Column("type",  Type) );
			List.Add(new Column("item_id",  ItemId) );
			List.Add(new Column("point",  Point) );
			List.Add(new Column("execute_count",  ExecuteCount) );
			List.Add(new Column("change_execute_count_flg",  ChangeExecuteCountFlg) );
			List.Add(new Column("retry_count",  RetryCount) );
			List.Add(new Column("limit_type",  LimitType) );
			List.Add(new Column("limit_count",  LimitCount) );
			List.Add(new Column("free_charge_hour",  FreeChargeHour) );
			List.Add(new Column("limit_price",  LimitPrice) );
			List.Add(new Column("display_start_date",  DisplayStartDate) );
			List.Add(new Column("display_end_date",  DisplayEndDate) );
			List.Add(new Column("display_date_flg",  DisplayDateFlg) );
			List.Add(new Column("rookie_date",  RookieDate) );
			List.Add(new Column("rookie_day",  RookieDay) );
			List.Add(new Column("gasha_group_id",  GashaGroupId) );
			List.Add(new Column("gasha_discharge_group_no",  GashaDischargeGroupNo) );
			List.Add(new Column("display_job_id",  DisplayJobId) );
			List.Add(new Column("display_flg",  DisplayFlg) );
			List.Add(new Column("priority",  Priority) );
			List.Add(new Column("image_id",  ImageId) );
			List.Add(new Column("ticket_button_id",  TicketButtonId) );
			List.Add(new Column("payment_button_id",  PaymentButtonId) );
			List.Add(new Column("tab_id",  TabId) );
			List.Add(new Column("button_no",  ButtonNo) );
			List.Add(new Column("delete_flg",  DeleteFlg) );
			List.Add(new Column("insert_date",  InsertDate) );
			List.Add(new Column("update_date",  UpdateDate) );
			// The base receives the full list and its return value is passed back unchanged.
			return base.serialize(List);
		}

		/// <summary>
		/// テーブルから取得してきた値をこのインスタンスにセットしていきます。
		/// </summary>
		/// <param name="param">From table.</param>
		public override void deserialize(Hashtable param ) 
		{
			// Base deserialization runs first; the casts that follow then replace all thirty-three
			// properties, so no earlier value of this instance survives a successful call.
			base.deserialize(param);

			// An absent key yields null here, while a value of another type, such as a boxed int
			// under priority, throws InvalidCastException and leaves the properties after it
			// unchanged.
			Id = (string)param["id"];
			Name = (string)param["name"];
			Caption = (string)param["caption"];
			Advertisement = (string)param["advertisement"];
			GroupNo = (string)param["group_no"];
			Type = (string)param["type"];
			ItemId = (string)param["item_id"];
			Point = (string)param["point"];
			ExecuteCount = (string)param["execute_count"];
			ChangeExecuteCountFlg = (string)param["change_execute_count_flg"];
			RetryCount = (string)param["retry_count"];
			LimitType = (string)param["limit_type"];
			LimitCount = (string)param["limit_count"];
			FreeChargeHour = (string)param["free_charge_hour"];
			LimitPrice = (string)param["limit_price"];
			DisplayStartDate = (string)param["display_start_date"];
			DisplayEndDate = (string)param["display_end_date"];
			DisplayDateFlg = (string)param["display_date_flg"];
			RookieDate = (string)param["rookie_date"];
			RookieDay = (string)param["rookie_day"];
			GashaGroupId = (string)param["gasha_group_id"];
			GashaDischargeGroupNo = (string)param["gasha_discharge_group_no"];
			DisplayJobId = (string)param["display_job_id"];
			DisplayFlg = (string)param["display_flg"];
			Priority = (string)param["priority"];
			ImageId = (string)param["image_id"];
			TicketButtonId = (string)param["ticket_button_id"];
			PaymentButtonId = (string)param["payment_button_id"];
			TabId = (string)param["tab_id"];
			ButtonNo = (string)param["button_no"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		/// <summary>
		/// テーブル情報を作ります。
		/// </summary>
		/// <returns>The table.</returns>
        public Dictionary<string, object> createTable()
        {
            // Builds a fresh Dictionary with the same thirty-three keys in schema order; null
            // property values are stored as null, and a repeated key would make Dictionary.Add
            // throw ArgumentException.
            var result = new Dictionary<string,object>();
            result.Add("id", Id );
            result.Add("name", Name );
            result.Add("caption", Caption );
            result.Add("advertisement", Advertisement );
            result.Add("group_no", GroupNo );
            result.Add("type", Type );
            result.Add("item_id", ItemId );
            result.Add("point", Point );
            result.Add("execute_count", ExecuteCount );
            result.Add("change_execute_count_flg", ChangeExecuteCountFlg );
            result.Add("retry_count", RetryCount );
            result.Add("limit_type", LimitType );
            result.Add("limit_count", LimitCount );
            result.Add("free_charge_hour", FreeChargeHour );
            result.Add("limit_price", LimitPrice );
            result.Add("display_start_date", DisplayStartDate );
            result.Add("display_end_date", DisplayEndDate );
            result.Add("display_date_flg", DisplayDateFlg );
            result.Add("rookie_date", RookieDate );
            result.Add("rookie_day", RookieDay );
            result.Add("gasha_group_id", GashaGroupId );
            result.Add("gasha_discharge_group_no", GashaDischargeGroupNo );
            result.Add("display_job_id", DisplayJobId );
            result.Add("display_flg", DisplayFlg );
            result.Add("priority", Priority );
            result.Add("image_id", ImageId );
            result.Add("ticket_button_id", TicketButtonId );
            result.Add("payment_button_id", PaymentButtonId );
            result.Add("tab_id", TabId );
            result.Add("button_no", ButtonNo );
            result.Add("delete_flg", DeleteFlg );
            result.Add("insert_date", InsertDate );
            result.Add("update_date", UpdateDate );
            return result;
        }

    }
}
