/*
 * Maps one row of the title master table to an object with twenty-one string properties and
 * carries it between several forms. createTitle builds a new instance from a loosely typed
 * dictionary, passing each value through Convert.ToString, while deserialize fills an existing
 * instance from a Hashtable by casting each entry to string. setSchema declares every column as
 * TEXT with id as primary key, and serialize and createTable give the same columns in the same
 * order, as Column objects or as a plain dictionary. Each column name appears as a literal in all
 * five of these methods, so a new or renamed column must be changed in each of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// Every property, including the flags, the rank, the sequence number and the five value slots,
	/// is stored as text, so any numeric or boolean use needs an explicit parse.
	/// </summary>
	public class Title : ModelBaseForMaster
	{
		/// <summary>
		/// Compile-time copy of the table name usable without an instance; it must stay equal to
		/// the literal in the TableName override.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "title";
		}

		/// <summary>
		/// Same literal as Constants.TableName; the two are not linked, so a rename must touch
		/// both.
		/// </summary>
		public override string TableName {
			get {
				return "title";
			}
		}

		public string Id {
			get ;
			set ;
		}
		
		/// <summary>
		/// Kept as text, so a plain string ordering is lexicographic: string.CompareOrdinal("10",
		/// "9") is negative, putting 10 before 9; parse to a number before sorting by it.
		/// </summary>
		public string SequenceNo {
			get ;
			set ;
		}
		
		public string Name {
			get ;
			set ;
		}
		
		public string Caption {
			get ;
			set ;
		}
		
		public string HideName {
			get ;
			set ;
		}
		
		public string HideCaption {
			get ;
			set ;
		}
		
		/// <summary>
		/// The flag columns are strings, not bools, so any truth test must compare the stored text.
		/// </summary>
		public string DisplayNameFlg {
			get ;
			set ;
		}
		
		public string DisplayCaptionFlg {
			get ;
			set ;
		}
		
		public string FriendLogFlg {
			get ;
			set ;
		}
		
		public string TitleRank {
			get ;
			set ;
		}
		
		public string Category {
			get ;
			set ;
		}
		
		public string ConditionType {
			get ;
			set ;
		}
		
		public string Value1 {
			get ;
			set ;
		}
		
		public string Value2 {
			get ;
			set ;
		}
		
		public string Value3 {
			get ;
			set ;
		}
		
		public string Value4 {
			get ;
			set ;
		}
		
		public string Value5 {
			get ;
			set ;
		}
		
		public string ExpireDay {
			get ;
			set ;
		}
		
		public string DeleteFlg {
			get ;
			set ;
		}
		
		public string InsertDate {
			get ;
			set ;
		}
		
		public string UpdateDate {
			get ;
			set ;
		}
		

		/// <summary>
		/// Builds a fresh instance from a key/value map. Convert.ToString turns each value into
		/// text, so a boxed integer 2 in value1 becomes "2" and a null becomes an empty string
		/// instead of null, which makes this path more forgiving than deserialize.
		/// </summary>
		public static Title createTitle(IDictionary<string, object> param)
		{
			Title paramClass = new Title();
			paramClass.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			paramClass.SequenceNo = Convert.ToString(ModelsHelper.TryGetValue(param, "sequence_no"));
			paramClass.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
			paramClass.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
			paramClass.HideName = Convert.ToString(ModelsHelper.TryGetValue(param, "hide_name"));
			paramClass.HideCaption = Convert.ToString(ModelsHelper.TryGetValue(param, "hide_caption"));
			paramClass.DisplayNameFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "display_name_flg"));
			paramClass.DisplayCaptionFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "display_caption_flg"));
			paramClass.FriendLogFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "friend_log_flg"));
			paramClass.TitleRank = Convert.ToString(ModelsHelper.TryGetValue(param, "title_rank"));
			paramClass.Category = Convert.ToString(ModelsHelper.TryGetValue(param, "category"));
			paramClass.ConditionType = Convert.ToString(ModelsHelper.TryGetValue(param, "condition_type"));
			paramClass.Value1 = Convert.ToString(ModelsHelper.TryGetValue(param, "value1"));
			paramClass.Value2 = Convert.ToString(ModelsHelper.TryGetValue(param, "value2"));
			paramClass.Value3 = Convert.ToString(ModelsHelper.TryGetValue(param, "value3"));
			paramClass.Value4 = Convert.ToString(ModelsHelper.TryGetValue(param, "value4"));
			paramClass.Value5 = Convert.ToString(ModelsHelper.TryGetValue(param, "value5"));
			paramClass.ExpireDay = Convert.ToString(ModelsHelper.TryGetValue(param, "expire_day"));
			paramClass.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			paramClass.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			paramClass.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
			return paramClass;
		}
		#region Override
		/// <summary>
		/// Describes the table: every column is TEXT and only id carries Primary_Key, so id is the
		/// single column that identifies a row. The column order here is the order serialize and
		/// createTable also follow.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
			List<Schema> data = new List<Schema>();
			data.Add(new Schema("TEXT","id",new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
			data.Add(new Schema("TEXT","sequence_no",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","name",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","caption",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","hide_name",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","hide_caption",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","display_name_flg",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","display_caption_flg",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","friend_log_flg",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","title_rank",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","category",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","condition_type",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","value1",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","value2",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","value3",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","value4",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","value5",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","expire_day",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","delete_flg",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","insert_date",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","update_date",new Schema.Attribute[]{}));
			base.setSchema(data);
		}
		/// <summary>
		/// Pairs each property with its column name in setSchema's order and returns what
		/// base.serialize makes of that list; null properties are passed through unchanged.
		/// </summary>
		public override List<Column> serialize ()
		{
			List<Column> param = new List<Column>();
			param.Add (new Column("id",Id));
			param.Add (new Column("sequence_no",SequenceNo));
			param.Add (new Column("name",Name));
			param.Add (new Column("caption",Caption));
			param.Add (new Column("hide_name",HideName));
			param.Add (new Column("hide_caption",HideCaption));
			param.Add (new Column("display_name_flg",DisplayNameFlg));
			param.Add (new Column("display_caption_flg",DisplayCaptionFlg));
			param.Add (new Column("friend_log_flg",FriendLogFlg));
			param.Add (new Column("title_rank",TitleRank));
			param.Add (new Column("category",Category));
			param.Add (new Column("condition_type",ConditionType));
			param.Add (new Column("value1",Value1));
			param.Add (new Column("value2",Value2));
			param.Add (new Column("value3",Value3));
			param.Add (new Column("value4",Value4));
			param.Add (new Column("value5",Value5));
			param.Add (new Column("expire_day",ExpireDay));
			param.Add (new Column("delete_flg",DeleteFlg));
			param.Add (new Column("insert_date",InsertDate));
			param.Add (new Column("update_date",UpdateDate));
			return base.serialize(param);
		}

		/// <summary>
		/// base.deserialize runs first, then every property is overwritten. A missing or misspelled
		/// key yields null from the Hashtable indexer and leaves that property null without any
		/// error, while an entry holding a non-string value such as a boxed int makes its cast
		/// throw InvalidCastException.
		/// </summary>
		public override void deserialize (Hashtable param)
		{
			base.deserialize (param);
			Id = (string)param["id"];
			SequenceNo = (string)param["sequence_no"];
			Name = (string)param["name"];
			Caption = (string)param["caption"];
			HideName = (string)param["hide_name"];
			HideCaption = (string)param["hide_caption"];
			DisplayNameFlg = (string)param["display_name_flg"];
			DisplayCaptionFlg = (string)param["display_caption_flg"];
			FriendLogFlg = (string)param["friend_log_flg"];
			TitleRank = (string)param["title_rank"];
			Category = (string)param["category"];
			ConditionType = (string)param["condition_type"];
			Value1 = (string)param["value1"];
			Value2 = (string)param["value2"];
			Value3 = (string)param["value3"];
			Value4 = (string)param["value4"];
			Value5 = (string)param["value5"];
			ExpireDay = (string)param["expire_day"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
		/// <summary>
		/// Returns the row as a new Dictionary keyed by column name with possibly null values.
		/// Dictionary.Add throws ArgumentException if a key is repeated, so a column listed twice
		/// here fails at run time rather than replacing the earlier value.
		/// </summary>
		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();

			data.Add ("id",Id);
			data.Add ("sequence_no",SequenceNo);
			data.Add ("name",Name);
			data.Add ("caption",Caption);
			data.Add ("hide_name",HideName);
			data.Add ("hide_caption",HideCaption);
			data.Add ("display_name_flg",DisplayNameFlg);
			data.Add ("display_caption_flg",DisplayCaptionFlg);
			data.Add ("friend_log_flg",FriendLogFlg);
			data.Add ("title_rank",TitleRank);
			data.Add ("category",Category);
			data.Add ("condition_type",ConditionType);
			data.Add ("value1",Value1);
			data.Add ("value2",Value2);
			data.Add ("value3",Value3);
			data.Add ("value4",Value4);
			data.Add ("value5",Value5);
			data.Add ("expire_day",ExpireDay);
			data.Add ("delete_flg",DeleteFlg);
			data.Add ("insert_date",InsertDate);
			data.Add ("update_date",UpdateDate);

			return data;
		}
		#region Json

		#endregion
	}

}
