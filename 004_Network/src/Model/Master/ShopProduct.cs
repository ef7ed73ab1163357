/*
 * Holds one row of the shop_product master table as twenty-one string properties and moves it
 * between several shapes: a loosely typed dictionary read by createShopProduct, the column schema
 * and column list passed to ModelBaseForMaster by setSchema and serialize, a Hashtable read back
 * by deserialize, and a plain dictionary built by createTable. All five methods use the same
 * snake_case keys in the same column order, so adding or renaming a column means changing every
 * one of them along with the property list. Every value, including prices, counts, flags and
 * dates, is kept as text, matching the all-TEXT schema, so callers must parse numbers and dates
 * themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	public class ShopProduct : ModelBaseForMaster
	{			
		public ShopProduct ()
		{
		}

		public static class Constants
		{						
			/// <summary>
			/// Lets code name the table without an instance; it must stay equal to the literal
			/// returned by the TableName property below.
			/// </summary>
			public const String TableName = "shop_product";						
		}

		/// <summary>
		/// The instance form of the table name; it repeats the literal in Constants.TableName, so
		/// the two must be changed together.
		/// </summary>
		public override String TableName{ get{return "shop_product";} }

			
		/// <summary>
		/// Key of the row: setSchema marks the matching id column as the only primary key.
		/// </summary>
		public String Id { get; set;}
		
		public String Name { get; set;}
		
		public String Caption { get; set;}
		
		public String GroupNo { get; set;}
		
		public String GroupOrderNo { get; set;}
		
		public String Type { get; set;}
		
		public String ObjectId { get; set;}
		
		/// <summary>
		/// Count, Price, DiscountPrice and LimitCount hold numbers as text, so a price of 500 is
		/// stored as "500" and must be parsed before any arithmetic.
		/// </summary>
		public String Count { get; set;}
		
		public String Price { get; set;}
		
		public String DiscountPrice { get; set;}
		
		public String LimitCount { get; set;}
		
		public String ImageId { get; set;}
		
		public String Url { get; set;}
		
		/// <summary>
		/// The four date properties keep whatever text the source sends, and no format is checked
		/// here.
		/// </summary>
		public String DisplayStartDate { get; set;}
		
		public String DisplayEndDate { get; set;}
		
		public String DiscountStartDate { get; set;}
		
		public String DiscountEndDate { get; set;}
		
		public String OrderNo { get; set;}
		
		public String DeleteFlg { get; set;}
		
		public String InsertDate { get; set;}
		
		public String UpdateDate { get; set;}
		

		/// <summary>
		/// Builds a new entity from a key/value map in which each value is looked up by its
		/// snake_case column key through ModelsHelper.TryGetValue.
		/// </summary>
		public static ShopProduct createShopProduct(IDictionary<string, object> param)		
		{
			ShopProduct newEntity = new ShopProduct ();
			// Convert.ToString turns a non-string value into its text, so a numeric id of 12
			// becomes "12".
			newEntity.Id = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "id")));
			newEntity.Name = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "name")));
			newEntity.Caption = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "caption")));
			newEntity.GroupNo = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "group_no")));
			newEntity.GroupOrderNo = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "group_order_no")));
			newEntity.Type = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "type")));
			newEntity.ObjectId = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "object_id")));
			newEntity.Count = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "count")));
			newEntity.Price = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "price")));
			newEntity.DiscountPrice = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "discount_price")));
			newEntity.LimitCount = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "limit_count")));
			newEntity.ImageId = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "image_id")));
			newEntity.Url = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "url")));
			newEntity.DisplayStartDate = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "display_start_date")));
			newEntity.DisplayEndDate = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "display_end_date")));
			newEntity.DiscountStartDate = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "discount_start_date")));
			newEntity.DiscountEndDate = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "discount_end_date")));
			newEntity.OrderNo = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "order_no")));
			newEntity.DeleteFlg = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "delete_flg")));
			newEntity.InsertDate = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "insert_date")));
			newEntity.UpdateDate = (System.Convert.ToString (ModelsHelper.TryGetValue (param, "update_date")));

			return newEntity;
		}

		// カラムセット
		protected override void setSchema ( List<Schema> Param )
		{
			List<Schema> columnSchema = new List<Schema> ();
			// Only id carries Primary_Key, so two rows with the same id would clash on that key
			// while other columns may repeat freely.
			columnSchema.Add (new Schema ("TEXT", "id", Schema.Attribute.Primary_Key));
			columnSchema.Add (new Schema ("TEXT", "name"));
			columnSchema.Add (new Schema ("TEXT", "caption"));
			columnSchema.Add (new Schema ("TEXT", "group_no"));
			columnSchema.Add (new Schema ("TEXT", "group_order_no"));
			columnSchema.Add (new Schema ("TEXT", "type"));
			columnSchema.Add (new Schema ("TEXT", "object_id"));
			columnSchema.Add (new Schema ("TEXT", "count"));
			columnSchema.Add (new Schema ("TEXT", "price"));
			columnSchema.Add (new Schema ("TEXT", "discount_price"));
			columnSchema.Add (new Schema ("TEXT", "limit_count"));
			columnSchema.Add (new Schema ("TEXT", "image_id"));
			columnSchema.Add (new Schema ("TEXT", "url"));
			columnSchema.Add (new Schema ("TEXT", "display_start_date"));
			columnSchema.Add (new Schema ("TEXT", "display_end_date"));
			columnSchema.Add (new Schema ("TEXT", "discount_start_date"));
			columnSchema.Add (new Schema ("TEXT", "discount_end_date"));
			columnSchema.Add (new Schema ("TEXT", "order_no"));
			columnSchema.Add (new Schema ("TEXT", "delete_flg"));
			columnSchema.Add (new Schema ("TEXT", "insert_date"));
			columnSchema.Add (new Schema ("TEXT", "update_date"));

			// The base class receives this locally built list, which defines the table's columns
			// in this order.
			base.setSchema( columnSchema );
		}

		// カラムデータセット
		public override List<Column> serialize ()
		{
			// Pairs each column name with its current property value in the same order as
			// setSchema, so both lists keep the same positions.
			List<Column> columnData = new List<Column> ();
			columnData.Add (new Column ("id", Id ));
			columnData.Add (new Column ("name", Name ));
			columnData.Add (new Column ("caption", Caption ));
			columnData.Add (new Column ("group_no", GroupNo ));
			columnData.Add (new Column ("group_order_no", GroupOrderNo ));
			columnData.Add (new Column ("type", Type ));
			columnData.Add (new Column ("object_id", ObjectId ));
			columnData.Add (new Column ("count", Count ));
			columnData.Add (new Column ("price", Price ));
			columnData.Add (new Column ("discount_price", DiscountPrice ));
			columnData.Add (new Column ("limit_count", LimitCount ));
			columnData.Add (new Column ("image_id", ImageId ));
			columnData.Add (new Column ("url", Url ));
			columnData.Add (new Column ("display_start_date", DisplayStartDate ));
			columnData.Add (new Column ("display_end_date", DisplayEndDate ));
			columnData.Add (new Column ("discount_start_date", DiscountStartDate ));
			columnData.Add (new Column ("discount_end_date", DiscountEndDate ));
			columnData.Add (new Column ("order_no", OrderNo ));
			columnData.Add (new Column ("delete_flg", DeleteFlg ));
			columnData.Add (new Column ("insert_date", InsertDate ));
			columnData.Add (new Column ("update_date", UpdateDate ));

			// The base class turns the list into the value returned to callers.
			return base.serialize (columnData);
		}

		// カラムデータセット
		public override void deserialize (Hashtable param)
		{
			// The base class reads the Hashtable first, and this class's own properties are filled
			// afterwards.
			base.deserialize (param);

			// A missing key gives null from the Hashtable indexer and so leaves the property null,
			// but a stored value that is not a string makes this cast throw InvalidCastException.
			Id = (string)param ["id"];
			Name = (string)param ["name"];
			Caption = (string)param ["caption"];
			GroupNo = (string)param ["group_no"];
			GroupOrderNo = (string)param ["group_order_no"];
			Type = (string)param ["type"];
			ObjectId = (string)param ["object_id"];
			Count = (string)param ["count"];
			Price = (string)param ["price"];
			DiscountPrice = (string)param ["discount_price"];
			LimitCount = (string)param ["limit_count"];
			ImageId = (string)param ["image_id"];
			Url = (string)param ["url"];
			DisplayStartDate = (string)param ["display_start_date"];
			DisplayEndDate = (string)param ["display_end_date"];
			DiscountStartDate = (string)param ["discount_start_date"];
			DiscountEndDate = (string)param ["discount_end_date"];
			OrderNo = (string)param ["order_no"];
			DeleteFlg = (string)param ["delete_flg"];
			InsertDate = (string)param ["insert_date"];
			UpdateDate = (string)param ["update_date"];

		}

		public Dictionary<string, object> createTable ()
		{
			// Dictionary.Add throws on a repeated key, so every column key below must stay
			// distinct. Null property values are added as they are.
			Dictionary<string, object> newDictionary = new Dictionary<string, object> ();
			newDictionary.Add ("id", Id );
			newDictionary.Add ("name", Name );
			newDictionary.Add ("caption", Caption );
			newDictionary.Add ("group_no", GroupNo );
			newDictionary.Add ("group_order_no", GroupOrderNo );
			newDictionary.Add ("type", Type );
			newDictionary.Add ("object_id", ObjectId );
			newDictionary.Add ("count", Count );
			newDictionary.Add ("price", Price );
			newDictionary.Add ("discount_price", DiscountPrice );
			newDictionary.Add ("limit_count", LimitCount );
			newDictionary.Add ("image_id", ImageId );
			newDictionary.Add ("url", Url );
			newDictionary.Add ("display_start_date", DisplayStartDate );
			newDictionary.Add ("display_end_date", DisplayEndDate );
			newDictionary.Add ("discount_start_date", DiscountStartDate );
			newDictionary.Add ("discount_end_date", DiscountEndDate );
			newDictionary.Add ("order_no", OrderNo );
			newDictionary.Add ("delete_flg", DeleteFlg );
			newDictionary.Add ("insert_date", InsertDate );
			newDictionary.Add ("update_date", UpdateDate );

			// Returns a new dictionary on each call, keyed like the map that createShopProduct
			// reads, so it can be passed back in to copy the entity.
			return newDictionary;
		}
	}
}
