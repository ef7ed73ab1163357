/*
 * Maps one row of the tips master table, seven string columns with id as primary key, in the same
 * way as the other master models: createTips converts a dictionary's values with Convert.ToString,
 * deserialize casts Hashtable entries to string, and setSchema, serialize and createTable list the
 * columns in one fixed order. The column names are repeated as literals in each method and must be
 * changed together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	public class Tips : ModelBaseForMaster
	{
		public static class Constants
		{
			public const string TableName = "tips";
		}

		/// <summary>
		/// Separate literal from Constants.TableName; both must say "tips".
		/// </summary>
		public override string TableName {
			get {
				return "tips";
			}
		}

		public string Id {
			get ;
			set ;
		}
		
		public string Category {
			get ;
			set ;
		}
		
		public string Title {
			get ;
			set ;
		}
		
		public string Content {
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
		/// Convert.ToString turns a null value into an empty string and any non-string value into
		/// its text, unlike deserialize, whose casts keep null and throw on non-strings.
		/// </summary>
		public static Tips createTips(IDictionary<string, object> param)
		{
			Tips paramClass = new Tips();
			paramClass.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			paramClass.Category = Convert.ToString(ModelsHelper.TryGetValue(param, "category"));
			paramClass.Title = Convert.ToString(ModelsHelper.TryGetValue(param, "title"));
			paramClass.Content = Convert.ToString(ModelsHelper.TryGetValue(param, "content"));
			paramClass.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			paramClass.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			paramClass.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
			return paramClass;
		}
		#region Override
		/// <summary>
		/// All columns are TEXT and only id is a primary key, matching the string properties of the
		/// class.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
			List<Schema> data = new List<Schema>();
			data.Add(new Schema("TEXT","id",new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
			data.Add(new Schema("TEXT","category",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","title",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","content",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","delete_flg",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","insert_date",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","update_date",new Schema.Attribute[]{}));
			base.setSchema(data);
		}
		public override List<Column> serialize ()
		{
			List<Column> param = new List<Column>();
			param.Add (new Column("id",Id));
			param.Add (new Column("category",Category));
			// this.Title names the property; the namespace also declares a type called Title, and
			// the explicit this. keeps the reference unambiguous to a reader.
			param.Add (new Column("title",this.Title));
			param.Add (new Column("content",Content));
			param.Add (new Column("delete_flg",DeleteFlg));
			param.Add (new Column("insert_date",InsertDate));
			param.Add (new Column("update_date",UpdateDate));
			return base.serialize(param);
		}

		/// <summary>
		/// base.deserialize runs before the properties are overwritten; a key that differs from the
		/// one used in serialize leaves its property null, and a non-string entry makes the cast
		/// throw.
		/// </summary>
		public override void deserialize (Hashtable param)
		{
			base.deserialize (param);
			Id = (string)param["id"];
			Category = (string)param["category"];
			this.Title = (string)param["title"];
			Content = (string)param["content"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
		/// <summary>
		/// Dictionary.Add throws on a repeated key, so each column may appear only once; values may
		/// be null.
		/// </summary>
		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();

			data.Add ("id",Id);
			data.Add ("category",Category);
			data.Add ("title",this.Title);
			data.Add ("content",Content);
			data.Add ("delete_flg",DeleteFlg);
			data.Add ("insert_date",InsertDate);
			data.Add ("update_date",UpdateDate);

			return data;
		}
		#region Json

		#endregion
	}

}
