/*
 * Maps one row of the skill_effect master table to an object whose nineteen columns are all held
 * as strings, and moves that row between several shapes. createSkillEffect builds a new instance
 * from a loosely typed dictionary, converting every value with Convert.ToString. deserialize fills
 * an existing instance from a Hashtable by casting each entry to string. setSchema declares the
 * columns as TEXT with id as the primary key, and serialize and createTable emit the same columns
 * in the same order, as Column objects or as a plain dictionary. Every column name is repeated as
 * a string literal in each of these five methods, so adding or renaming a column means changing
 * all five together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// Every property is a string, even where a column name suggests a number, a rate or a date, so
	/// any arithmetic or date comparison needs an explicit parse of the stored text.
	/// </summary>
	public class SkillEffect : ModelBaseForMaster
	{
		/// <summary>
		/// Gives the table name as a compile-time constant that can be read without an instance; it
		/// is a separate literal from the one returned by the TableName override, so the two must
		/// be kept equal by hand.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "skill_effect";
		}

		/// <summary>
		/// Returns the same literal as Constants.TableName; a rename of the table has to change
		/// both.
		/// </summary>
		public override string TableName {
			get {
				return "skill_effect";
			}
		}

		public string Id {
			get ;
			set ;
		}
		
		public string EnchantType {
			get ;
			set ;
		}
		
		public string EnchantValueType {
			get ;
			set ;
		}
		
		public string EnchantValue {
			get ;
			set ;
		}
		
		public string EnchantValueUpRate {
			get ;
			set ;
		}
		
		public string EnchantTime {
			get ;
			set ;
		}
		
		public string EnchantRate {
			get ;
			set ;
		}
		
		public string EffectType {
			get ;
			set ;
		}
		
		public string EffectValueType {
			get ;
			set ;
		}
		
		public string EffectValue {
			get ;
			set ;
		}
		
		public string EffectValueUpRate {
			get ;
			set ;
		}
		
		public string EffectRangeType {
			get ;
			set ;
		}
		
		public string EffectTarget {
			get ;
			set ;
		}
		
		public string AndOr {
			get ;
			set ;
		}
		
		public string ConditionType {
			get ;
			set ;
		}
		
		public string ConditionScript {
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
		/// Builds a fresh instance from a key/value map. Each value passes through
		/// Convert.ToString, so a non-string value is turned into text (a boxed integer 3 becomes
		/// "3") and a null value becomes an empty string rather than null. This makes it more
		/// tolerant than deserialize, which casts and so keeps nulls and rejects non-string values.
		/// </summary>
		public static SkillEffect createSkillEffect(IDictionary<string, object> param)
		{
			SkillEffect paramClass = new SkillEffect();
			paramClass.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			paramClass.EnchantType = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_type"));
			paramClass.EnchantValueType = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value_type"));
			paramClass.EnchantValue = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value"));
			paramClass.EnchantValueUpRate = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value_up_rate"));
			paramClass.EnchantTime = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_time"));
			paramClass.EnchantRate = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_rate"));
			paramClass.EffectType = Convert.ToString(ModelsHelper.TryGetValue(param, "effect_type"));
			paramClass.EffectValueType = Convert.ToString(ModelsHelper.TryGetValue(param, "effect_value_type"));
			paramClass.EffectValue = Convert.ToString(ModelsHelper.TryGetValue(param, "effect_value"));
			paramClass.EffectValueUpRate = Convert.ToString(ModelsHelper.TryGetValue(param, "effect_value_up_rate"));
			paramClass.EffectRangeType = Convert.ToString(ModelsHelper.TryGetValue(param, "effect_range_type"));
			paramClass.EffectTarget = Convert.ToString(ModelsHelper.TryGetValue(param, "effect_target"));
			paramClass.AndOr = Convert.ToString(ModelsHelper.TryGetValue(param, "and_or"));
			paramClass.ConditionType = Convert.ToString(ModelsHelper.TryGetValue(param, "condition_type"));
			paramClass.ConditionScript = Convert.ToString(ModelsHelper.TryGetValue(param, "condition_script"));
			paramClass.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			paramClass.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			paramClass.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
			return paramClass;
		}
		#region Override
		/// <summary>
		/// Builds the table layout from scratch: every column is declared TEXT, matching the string
		/// properties, and only id carries Primary_Key, so id is the single column that identifies
		/// a row.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
			List<Schema> data = new List<Schema>();
			// id is the only column with an attribute; the others pass an empty attribute array
			// rather than null.
			data.Add(new Schema("TEXT","id",new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
			data.Add(new Schema("TEXT","enchant_type",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","enchant_value_type",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","enchant_value",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","enchant_value_up_rate",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","enchant_time",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","enchant_rate",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","effect_type",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","effect_value_type",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","effect_value",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","effect_value_up_rate",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","effect_range_type",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","effect_target",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","and_or",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","condition_type",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","condition_script",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","delete_flg",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","insert_date",new Schema.Attribute[]{}));
			data.Add(new Schema("TEXT","update_date",new Schema.Attribute[]{}));
			base.setSchema(data);
		}
		/// <summary>
		/// Pairs each property with its column name, in the same order as setSchema, and hands the
		/// list to base.serialize, returning its result. Null properties are passed on as they are,
		/// without conversion.
		/// </summary>
		public override List<Column> serialize ()
		{
			List<Column> param = new List<Column>();
			param.Add (new Column("id",Id));
			param.Add (new Column("enchant_type",EnchantType));
			param.Add (new Column("enchant_value_type",EnchantValueType));
			param.Add (new Column("enchant_value",EnchantValue));
			param.Add (new Column("enchant_value_up_rate",EnchantValueUpRate));
			param.Add (new Column("enchant_time",EnchantTime));
			param.Add (new Column("enchant_rate",EnchantRate));
			param.Add (new Column("effect_type",EffectType));
			param.Add (new Column("effect_value_type",EffectValueType));
			param.Add (new Column("effect_value",EffectValue));
			param.Add (new Column("effect_value_up_rate",EffectValueUpRate));
			param.Add (new Column("effect_range_type",EffectRangeType));
			param.Add (new Column("effect_target",EffectTarget));
			param.Add (new Column("and_or",AndOr));
			param.Add (new Column("condition_type",ConditionType));
			param.Add (new Column("condition_script",ConditionScript));
			param.Add (new Column("delete_flg",DeleteFlg));
			param.Add (new Column("insert_date",InsertDate));
			param.Add (new Column("update_date",UpdateDate));
			return base.serialize(param);
		}

		/// <summary>
		/// base.deserialize runs first, then every property is overwritten from the Hashtable. A
		/// key that is missing or spelled differently from serialize gives null through the
		/// Hashtable indexer, leaving that property silently null; an entry holding a non-string
		/// value, such as a boxed int, makes its (string) cast throw InvalidCastException, so the
		/// table must carry strings only.
		/// </summary>
		public override void deserialize (Hashtable param)
		{
			base.deserialize (param);
			Id = (string)param["id"];
			EnchantType = (string)param["enchant_type"];
			EnchantValueType = (string)param["enchant_value_type"];
			EnchantValue = (string)param["enchant_value"];
			EnchantValueUpRate = (string)param["enchant_value_up_rate"];
			EnchantTime = (string)param["enchant_time"];
			EnchantRate = (string)param["enchant_rate"];
			EffectType = (string)param["effect_type"];
			EffectValueType = (string)param["effect_value_type"];
			EffectValue = (string)param["effect_value"];
			EffectValueUpRate = (string)param["effect_value_up_rate"];
			EffectRangeType = (string)param["effect_range_type"];
			EffectTarget = (string)param["effect_target"];
			AndOr = (string)param["and_or"];
			ConditionType = (string)param["condition_type"];
			ConditionScript = (string)param["condition_script"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		#endregion
		/// <summary>
		/// Returns the row as a new Dictionary keyed by column name, whose values may be null.
		/// Dictionary.Add throws ArgumentException on a repeated key, so listing a column twice
		/// here fails at run time instead of overwriting the first entry.
		/// </summary>
		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();

			data.Add ("id",Id);
			data.Add ("enchant_type",EnchantType);
			data.Add ("enchant_value_type",EnchantValueType);
			data.Add ("enchant_value",EnchantValue);
			data.Add ("enchant_value_up_rate",EnchantValueUpRate);
			data.Add ("enchant_time",EnchantTime);
			data.Add ("enchant_rate",EnchantRate);
			data.Add ("effect_type",EffectType);
			data.Add ("effect_value_type",EffectValueType);
			data.Add ("effect_value",EffectValue);
			data.Add ("effect_value_up_rate",EffectValueUpRate);
			data.Add ("effect_range_type",EffectRangeType);
			data.Add ("effect_target",EffectTarget);
			data.Add ("and_or",AndOr);
			data.Add ("condition_type",ConditionType);
			data.Add ("condition_script",ConditionScript);
			data.Add ("delete_flg",DeleteFlg);
			data.Add ("insert_date",InsertDate);
			data.Add ("update_date",UpdateDate);

			return data;
		}
		#region Json

		#endregion
	}

}
