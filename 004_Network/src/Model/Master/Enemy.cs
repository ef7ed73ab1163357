/*
 * Holds one row of the enemy master table as 35 string properties and converts it between several
 * forms. createEnemy builds a new instance from a loosely typed dictionary. deserialize first runs
 * base.deserialize and then overwrites an existing instance from a Hashtable. serialize and
 * createTable emit the properties as a Column list or as a plain dictionary, and setSchema tells
 * the base class that the table has 35 TEXT columns with id as primary key. All five paths list
 * the same snake_case column names in the same order, so a column added or renamed in one place
 * must be matched in the other four.
 */
using UnityLibs;
using System;
using System.Collections.Generic;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
   /// <summary>
   /// Every stat and reference is typed as string to match the TEXT columns. Callers that need
   /// numbers must parse them, and nothing in this class checks their format.
   /// </summary>
   public class Enemy : ModelBaseForMaster
   {
		public Enemy(){ }
		/// <summary>
		/// Returns the same literal as Constants.TableName, so the two must be changed together.
		/// </summary>
		public override string TableName {get { return "enemy";}}
       	public string Id { get; set; }
       	public string BookNo { get; set; }
       	public string GroupNo { get; set; }
       	public string Name { get; set; }
       	public string Caption { get; set; }
       	/// <summary>
       	/// EnemyCategoryId, JobId and AttributeId are held as plain strings, and this class does
       	/// not look them up anywhere else.
       	/// </summary>
       	public string EnemyCategoryId { get; set; }
       	public string JobId { get; set; }
       	public string AttributeId { get; set; }
       	/// <summary>
       	/// Hp through MaxSpeed come in pairs of a value and a Max value, each stored on its own.
       	/// Nothing here parses either one or checks that a value stays at or below its Max.
       	/// </summary>
       	public string Hp { get; set; }
       	public string MaxHp { get; set; }
       	public string Atk { get; set; }
       	public string MaxAtk { get; set; }
       	public string Def { get; set; }
       	public string MaxDef { get; set; }
       	public string Mdef { get; set; }
       	public string MaxMdef { get; set; }
       	public string Speed { get; set; }
       	public string MaxSpeed { get; set; }
       	/// <summary>
       	/// EnemyExpGroupNo, MaxLevel and Exp are likewise raw strings, with no range checks.
       	/// </summary>
       	public string EnemyExpGroupNo { get; set; }
       	public string MaxLevel { get; set; }
       	public string Exp { get; set; }
       	public string Size { get; set; }
       	public string Type { get; set; }
       	public string ActiveTime { get; set; }
       	public string ResistGroupId { get; set; }
       	public string PatternGroupNo { get; set; }
       	public string AttackType { get; set; }
       	public string RangeType { get; set; }
       	public string IconImageId { get; set; }
       	public string ModelId { get; set; }
       	public string MaterialId { get; set; }
       	public string CtrId { get; set; }
       	/// <summary>
       	/// DeleteFlg, InsertDate and UpdateDate are carried as text like every other column.
       	/// Nothing here filters rows by DeleteFlg or parses the dates.
       	/// </summary>
       	public string DeleteFlg { get; set; }
       	public string InsertDate { get; set; }
       	public string UpdateDate { get; set; }
   		/// <summary>
   		/// Builds a fresh Enemy from any IDictionary, converting each looked-up value with
   		/// Convert.ToString. A lookup that yields null gives an empty string instead of null, which
   		/// differs from deserialize, where a missing key leaves null.
   		/// </summary>
   		public static Enemy createEnemy(IDictionary<string, object> param)
   		{
   			Enemy instance      = new Enemy();
   			instance.Id                = System.Convert.ToString(param.TryGetValue("id"));
   			instance.BookNo            = System.Convert.ToString(param.TryGetValue("book_no"));
   			instance.GroupNo           = System.Convert.ToString(param.TryGetValue("group_no"));
   			instance.Name              = System.Convert.ToString(param.TryGetValue("name"));
   			instance.Caption           = System.Convert.ToString(param.TryGetValue("caption"));
   			instance.EnemyCategoryId   = System.Convert.ToString(param.TryGetValue("enemy_category_id"));
   			instance.JobId             = System.Convert.ToString(param.TryGetValue("job_id"));
   			instance.AttributeId       = System.Convert.ToString(param.TryGetValue("attribute_id"));
   			// Stats need not be strings in the source dictionary: an integer 120 stored under hp
   			// becomes the string "120" here.
   			instance.Hp                = System.Convert.ToString(param.TryGetValue("hp"));
   			instance.MaxHp             = System.Convert.ToString(param.TryGetValue("max_hp"));
   			instance.Atk               = System.Convert.ToString(param.TryGetValue("atk"));
   			instance.MaxAtk            = System.Convert.ToString(param.TryGetValue("max_atk"));
   			instance.Def               = System.Convert.ToString(param.TryGetValue("def"));
   			instance.MaxDef            = System.Convert.ToString(param.TryGetValue("max_def"));
   			instance.Mdef              = System.Convert.ToString(param.TryGetValue("mdef"));
   			instance.MaxMdef           = System.Convert.ToString(param.TryGetValue("max_mdef"));
   			instance.Speed             = System.Convert.ToString(param.TryGetValue("speed"));
   			instance.MaxSpeed          = System.Convert.ToString(param.TryGetValue("max_speed"));
   			instance.EnemyExpGroupNo   = System.Convert.ToString(param.TryGetValue("enemy_exp_group_no"));
   			instance.MaxLevel          = System.Convert.ToString(param.TryGetValue("max_level"));
   			instance.Exp               = System.Convert.ToString(param.TryGetValue("exp"));
   			instance.Size              = System.Convert.ToString(param.TryGetValue("size"));
   			instance.Type              = System.Convert.ToString(param.TryGetValue("type"));
   			instance.ActiveTime        = System.Convert.ToString(param.TryGetValue("active_time"));
   			instance.ResistGroupId     = System.Convert.ToString(param.TryGetValue("resist_group_id"));
   			instance.PatternGroupNo    = System.Convert.ToString(param.TryGetValue("pattern_group_no"));
   			instance.AttackType        = System.Convert.ToString(param.TryGetValue("attack_type"));
   			instance.RangeType         = System.Convert.ToString(param.TryGetValue("range_type"));
   			instance.IconImageId       = System.Convert.ToString(param.TryGetValue("icon_image_id"));
   			instance.ModelId           = System.Convert.ToString(param.TryGetValue("model_id"));
   			instance.MaterialId        = System.Convert.ToString(param.TryGetValue("material_id"));
   			// Each key is read on its own, so the order of these assignments has no effect on the
   			// result.
   			instance.CtrId             = System.Convert.ToString(param.TryGetValue("ctr_id"));
   			instance.DeleteFlg         = System.Convert.ToString(param.TryGetValue("delete_flg"));
   			instance.InsertDate        = System.Convert.ToString(param.TryGetValue("insert_date"));
   			instance.UpdateDate        = System.Convert.ToString(param.TryGetValue("update_date"));
   			return instance;
   		}
	    /// <summary>
	    /// Rebuilds the column list on every call and hands it to base.setSchema. The order of
	    /// entries matches serialize, deserialize and createTable.
	    /// </summary>
	    protected override void setSchema(List<Schema> Param)
	    {
	        List<Schema>  params2 = new List<Schema>();
   			// Only id is marked Primary_Key; every other column gets an empty attribute array, so
   			// this schema declares no other column as a key.
   			params2.Add(new Schema("TEXT","id",new UnityLibs.Schema.Attribute[]{Schema.Attribute.Primary_Key}));
   			params2.Add(new Schema("TEXT","book_no",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","group_no",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","name",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","caption",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","enemy_category_id",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","job_id",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","attribute_id",new UnityLibs.Schema.Attribute[]{}));
   			// Stats such as hp are declared TEXT like every other column. If a query sorts them as
   			// text, "120" comes before "95".
   			params2.Add(new Schema("TEXT","hp",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","max_hp",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","atk",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","max_atk",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","def",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","max_def",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","mdef",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","max_mdef",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","speed",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","max_speed",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","enemy_exp_group_no",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","max_level",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","exp",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","size",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","type",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","active_time",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","resist_group_id",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","pattern_group_no",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","attack_type",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","range_type",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","icon_image_id",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","model_id",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","material_id",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","ctr_id",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","delete_flg",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","insert_date",new UnityLibs.Schema.Attribute[]{}));
   			params2.Add(new Schema("TEXT","update_date",new UnityLibs.Schema.Attribute[]{}));
		 	base.setSchema(params2);
	    }

	    /// <summary>
	    /// Pairs each column name with the current property value, setting both ConditionType and
	    /// ConjuctionType to None. The finished list is passed to base.serialize, and its result is
	    /// returned.
	    /// </summary>
	    public override List<Column> serialize()
	    {
	        List<Column>  params2 = new List<Column>();
			params2.Add(new Column("id",Id,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("book_no",BookNo,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("group_no",GroupNo,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("name",Name,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("caption",Caption,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("enemy_category_id",EnemyCategoryId,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("job_id",JobId,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("attribute_id",AttributeId,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			// A null property is passed into its Column as it is; no default is supplied here.
			params2.Add(new Column("hp",Hp,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("max_hp",MaxHp,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("atk",Atk,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("max_atk",MaxAtk,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("def",Def,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("max_def",MaxDef,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("mdef",Mdef,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("max_mdef",MaxMdef,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("speed",Speed,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("max_speed",MaxSpeed,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("enemy_exp_group_no",EnemyExpGroupNo,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("max_level",MaxLevel,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("exp",Exp,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("size",Size,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			// The type column is read from the Type property, which shadows nothing here but is
			// unrelated to System.Type.
			params2.Add(new Column("type",Type,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("active_time",ActiveTime,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("resist_group_id",ResistGroupId,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("pattern_group_no",PatternGroupNo,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("attack_type",AttackType,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("range_type",RangeType,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("icon_image_id",IconImageId,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("model_id",ModelId,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("material_id",MaterialId,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("ctr_id",CtrId,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("delete_flg",DeleteFlg,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("insert_date",InsertDate,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
			params2.Add(new Column("update_date",UpdateDate,UnityLibs.Column.ConditionType.None,UnityLibs.Column.ConjuctionType.None));
		 	return base.serialize(params2);
	    }

	    /// <summary>
	    /// base.deserialize runs before any property is set, and each property is then overwritten
	    /// by a direct (string) cast from the Hashtable. A missing key makes the indexer return
	    /// null, so the property becomes null. A value that is not a string, such as a boxed int
	    /// under hp, throws InvalidCastException, and the properties after it keep their earlier
	    /// values.
	    /// </summary>
	    public override void deserialize(Hashtable param)
	    {
		 	base.deserialize(param);
   			Id                = (string)param["id"];
   			BookNo            = (string)param["book_no"];
   			GroupNo           = (string)param["group_no"];
   			Name              = (string)param["name"];
   			Caption           = (string)param["caption"];
   			EnemyCategoryId   = (string)param["enemy_category_id"];
   			JobId             = (string)param["job_id"];
   			AttributeId       = (string)param["attribute_id"];
   			// Unlike createEnemy, no conversion is tried here, so stats must already be strings in
   			// the Hashtable.
   			Hp                = (string)param["hp"];
   			MaxHp             = (string)param["max_hp"];
   			Atk               = (string)param["atk"];
   			MaxAtk            = (string)param["max_atk"];
   			Def               = (string)param["def"];
   			MaxDef            = (string)param["max_def"];
   			Mdef              = (string)param["mdef"];
   			MaxMdef           = (string)param["max_mdef"];
   			Speed             = (string)param["speed"];
   			MaxSpeed          = (string)param["max_speed"];
   			EnemyExpGroupNo   = (string)param["enemy_exp_group_no"];
   			MaxLevel          = (string)param["max_level"];
   			Exp               = (string)param["exp"];
   			Size              = (string)param["size"];
   			Type              = (string)param["type"];
   			ActiveTime        = (string)param["active_time"];
   			ResistGroupId     = (string)param["resist_group_id"];
   			PatternGroupNo    = (string)param["pattern_group_no"];
   			AttackType        = (string)param["attack_type"];
   			RangeType         = (string)param["range_type"];
   			IconImageId       = (string)param["icon_image_id"];
   			// model_id, material_id and ctr_id follow the same cast rule as the columns above
   			// them.
   			ModelId           = (string)param["model_id"];
   			MaterialId        = (string)param["material_id"];
   			CtrId             = (string)param["ctr_id"];
   			DeleteFlg         = (string)param["delete_flg"];
   			InsertDate        = (string)param["insert_date"];
   			// update_date is the last column read, so a cast failure on any earlier key leaves it
   			// with its previous value.
   			UpdateDate        = (string)param["update_date"];
	    }
	    public static class Constants
   	    {
            /// <summary>
            /// Lets callers name the table without an instance; it must stay equal to the TableName
            /// property.
            /// </summary>
            public const string TableName        = "enemy";
	    }
	    /// <summary>
	    /// Builds a new dictionary keyed by the same 35 column names, keeping null properties as
	    /// null entries. Its keys are exactly the ones createEnemy reads.
	    /// </summary>
	    public Dictionary<string, object> createTable()
	    {
	        Dictionary<string, object> param1 = new Dictionary<string, object>();
   			// Dictionary.Add throws ArgumentException on a repeated key, so every column name in
   			// this method must stay distinct.
   			param1.Add("id",Id);
   			param1.Add("book_no",BookNo);
   			param1.Add("group_no",GroupNo);
   			param1.Add("name",Name);
   			param1.Add("caption",Caption);
   			param1.Add("enemy_category_id",EnemyCategoryId);
   			param1.Add("job_id",JobId);
   			param1.Add("attribute_id",AttributeId);
   			// Stats are stored as the string values they hold, with no conversion to numbers.
   			param1.Add("hp",Hp);
   			param1.Add("max_hp",MaxHp);
   			param1.Add("atk",Atk);
   			param1.Add("max_atk",MaxAtk);
   			param1.Add("def",Def);
   			param1.Add("max_def",MaxDef);
   			param1.Add("mdef",Mdef);
   			param1.Add("max_mdef",MaxMdef);
   			param1.Add("speed",Speed);
   			param1.Add("max_speed",MaxSpeed);
   			param1.Add("enemy_exp_group_no",EnemyExpGroupNo);
   			param1.Add("max_level",MaxLevel);
   			param1.Add("exp",Exp);
   			param1.Add("size",Size);
   			param1.Add("type",Type);
   			param1.Add("active_time",ActiveTime);
   			param1.Add("resist_group_id",ResistGroupId);
   			param1.Add("pattern_group_no",PatternGroupNo);
   			param1.Add("attack_type",AttackType);
   			param1.Add("range_type",RangeType);
   			param1.Add("icon_image_id",IconImageId);
   			param1.Add("model_id",ModelId);
   			param1.Add("material_id",MaterialId);
   			param1.Add("ctr_id",CtrId);
   			// The last three entries mirror the last three schema columns, keeping the same order
   			// as setSchema and serialize.
   			param1.Add("delete_flg",DeleteFlg);
   			param1.Add("insert_date",InsertDate);
   			param1.Add("update_date",UpdateDate);
            return param1;
	    }
   }}
