/*
 * Holds four text fields for the "userBook" table: an equipment book, a character book and an
 * update date for each. createUserBook builds an instance from a dictionary, setSchema declares
 * the columns, and serialize and deserialize convert the fields to and from the base class's
 * column and Hashtable forms. createTable returns the fields as a plain dictionary. Every method
 * uses the same four snake_case keys, so adding or renaming a field means changing all of them
 * together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
namespace Model{

	public class UserBook:ModelBase{
		public override String TableName { get { return Constants.TableName; } }
		public UserBook ():base(){}


		public String EquipmentBook{ get; set; }
		public String EquipmentBookUpdateDate{ get; set; }
		public String CharacterBook{ get; set; }
		public String CharacterBookUpdateDate{ get; set; }
		/// <summary>
		/// Each value passes through Convert.ToString, so a number or other non-string value is
		/// stored as its text form.
		/// </summary>
		public static UserBook createUserBook(IDictionary<String, object> param){
			UserBook model = new UserBook();
			model.EquipmentBook = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,"equipment_book"));
			model.EquipmentBookUpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,"equipment_book_update_date"));
			model.CharacterBook = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,"character_book"));
			model.CharacterBookUpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,"character_book_update_date"));
			return model;
		}
		/// <summary>
		/// All four columns are TEXT, including the update dates, and they are listed in the same
		/// order as in serialize and createTable.
		/// </summary>
		override protected void setSchema(List<Schema> Param){
			var list = new List<Schema>();
			list.Add(new Schema("TEXT","equipment_book"));
			list.Add(new Schema("TEXT","equipment_book_update_date"));
			list.Add(new Schema("TEXT","character_book"));
			list.Add(new Schema("TEXT","character_book_update_date"));
			base.setSchema(list);
		}
		public override List<Column> serialize(){
			var list = new List<Column>();
			list.Add(new Column("equipment_book",EquipmentBook, Column.ConditionType.None, Column.ConjuctionType.None));
			list.Add(new Column("equipment_book_update_date",EquipmentBookUpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
			list.Add(new Column("character_book",CharacterBook, Column.ConditionType.None, Column.ConjuctionType.None));
			list.Add(new Column("character_book_update_date",CharacterBookUpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
			return base.serialize(list);
		}
		/// <summary>
		/// The base class reads its own part first. A missing key gives null, but a value stored as
		/// a non-string type makes the String cast throw.
		/// </summary>
		public override void deserialize(Hashtable param){
			base.deserialize(param);
			EquipmentBook = (String)param ["equipment_book"];
			EquipmentBookUpdateDate = (String)param ["equipment_book_update_date"];
			CharacterBook = (String)param ["character_book"];
			CharacterBookUpdateDate = (String)param ["character_book_update_date"];
		}
		/// <summary>
		/// Returns the four fields keyed by column name, and any null values stay null.
		/// </summary>
		public Dictionary<String,object> createTable(){
			var dict = new Dictionary<String, object>();
			dict.Add("equipment_book",EquipmentBook);
			dict.Add("equipment_book_update_date",EquipmentBookUpdateDate);
			dict.Add("character_book",CharacterBook);
			dict.Add("character_book_update_date",CharacterBookUpdateDate);
			return dict;
		}


		/// <summary>
		/// TableName returns this constant, so the table name is defined only here.
		/// </summary>
		public static class Constants {
			public const string TableName = "userBook";
		}
	}
}
