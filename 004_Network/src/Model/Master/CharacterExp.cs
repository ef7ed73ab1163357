/*
 * Maps one row of the character_exp master table, thirteen string columns, to an object.
 * createCharacterExp fills an instance from a generic dictionary, and deserialize refills one from
 * a Hashtable after the base class reads its part. serialize passes the columns to
 * ModelBaseForMaster, and createTable returns them as a dictionary. setSchema declares the same
 * thirteen columns as TEXT keyed on id, and all five members list the keys in one shared order
 * that must be kept in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;


namespace Model.Master
{
    /// <summary>
    /// Supplies ModelBaseForMaster with the table name, schema and column mapping for the
    /// character_exp table.
    /// </summary>
    public class CharacterExp : ModelBaseForMaster
    {
        public CharacterExp() : base() { }

        /// <summary>
        /// Same literal as Constants.TableName; both need changing together.
        /// </summary>
        public	override	string	TableName	{
            get{
                return	"character_exp";
            }
        }

        /// <summary>
        /// All thirteen properties start as null.
        /// </summary>
        public String	Id	{get; set;}	= default(System.String);
        public String	GroupNo	{get; set;}	= default(System.String);
        /// <summary>
        /// level, exp, total_exp and the stat columns that follow are held as strings. Numeric work
        /// needs parsing, and a string comparison would put level "10" before level "9".
        /// </summary>
        public String	Level	{get; set;}	= default(System.String);
        public String	Exp	{get; set;}	= default(System.String);
        public String	TotalExp	{get; set;}	= default(System.String);
        public String	Hp	{get; set;}	= default(System.String);
        public String	Atk	{get; set;}	= default(System.String);
        public String	Def	{get; set;}	= default(System.String);
        public String	Mdef	{get; set;}	= default(System.String);
        public String	Speed	{get; set;}	= default(System.String);
        public String	DeleteFlg	{get; set;}	= default(System.String);
        public String	InsertDate	{get; set;}	= default(System.String);
        public String	UpdateDate	{get; set;}	= default(System.String);

        /// <summary>
        /// Each value comes through the helper and Convert.ToString, so a level handed in as a
        /// boxed int 5 would be kept as the string "5" instead of failing a cast.
        /// </summary>
        public	static	CharacterExp	createCharacterExp(IDictionary<String,object>	param)
        {
            var	ret	=	new	CharacterExp();
            ret.Id	=	Convert.ToString(ModelsHelper.TryGetValue(param,"id"));
            ret.GroupNo	=	Convert.ToString(ModelsHelper.TryGetValue(param,"group_no"));
            ret.Level	=	Convert.ToString(ModelsHelper.TryGetValue(param,"level"));
            ret.Exp	=	Convert.ToString(ModelsHelper.TryGetValue(param,"exp"));
            ret.TotalExp	=	Convert.ToString(ModelsHelper.TryGetValue(param,"total_exp"));
            ret.Hp	=	Convert.ToString(ModelsHelper.TryGetValue(param,"hp"));
            ret.Atk	=	Convert.ToString(ModelsHelper.TryGetValue(param,"atk"));
            ret.Def	=	Convert.ToString(ModelsHelper.TryGetValue(param,"def"));
            ret.Mdef	=	Convert.ToString(ModelsHelper.TryGetValue(param,"mdef"));
            ret.Speed	=	Convert.ToString(ModelsHelper.TryGetValue(param,"speed"));
            ret.DeleteFlg	=	Convert.ToString(ModelsHelper.TryGetValue(param,"delete_flg"));
            ret.InsertDate	=	Convert.ToString(ModelsHelper.TryGetValue(param,"insert_date"));
            ret.UpdateDate	=	Convert.ToString(ModelsHelper.TryGetValue(param,"update_date"));
            return	ret;
        }


        /// <summary>
        /// Thirteen columns are declared, all TEXT, with id the only Primary_Key. Because no column
        /// is numeric here, the stat and exp values are kept as text.
        /// </summary>
        protected	override	void	setSchema(List<Schema> Param)
        {
            var	sc	=	new	List<Schema>();
				sc.Add(new	Schema("TEXT","id",new Schema.Attribute[] {Schema.Attribute.Primary_Key} ));
				sc.Add(new	Schema("TEXT","group_no",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","level",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","exp",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","total_exp",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","hp",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","atk",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","def",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","mdef",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","speed",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","delete_flg",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","insert_date",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","update_date",new Schema.Attribute[] {} ));
            base.setSchema(sc);
        }

        /// <summary>
        /// Adds the thirteen columns in schema order without any condition or conjunction, then
        /// returns the list that base.serialize builds from them.
        /// </summary>
        public override List<Column>    serialize()
        {
            var	clm	=	new	List<Column>();
            clm.Add( new	Column("id", Id, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("group_no", GroupNo, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("level", Level, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("exp", Exp, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("total_exp", TotalExp, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("hp", Hp, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("atk", Atk, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("def", Def, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("mdef", Mdef, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("speed", Speed, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("delete_flg", DeleteFlg, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("insert_date", InsertDate, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("update_date", UpdateDate, Column.ConditionType.None , Column.ConjuctionType.None));
			return base.serialize(clm);
        }

        /// <summary>
        /// The base class reads its fields first, then each column is cast directly. A key absent
        /// from the Hashtable makes that property null, but a numeric value such as hp stored as a
        /// boxed int 120 throws InvalidCastException, unlike the factory, which converts it.
        /// </summary>
        public override	void	deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id	=	(System.String)param["id"];
            GroupNo	=	(System.String)param["group_no"];
            Level	=	(System.String)param["level"];
            Exp	=	(System.String)param["exp"];
            TotalExp	=	(System.String)param["total_exp"];
            Hp	=	(System.String)param["hp"];
            Atk	=	(System.String)param["atk"];
            Def	=	(System.String)param["def"];
            Mdef	=	(System.String)param["mdef"];
            Speed	=	(System.String)param["speed"];
            DeleteFlg	=	(System.String)param["delete_flg"];
            InsertDate	=	(System.String)param["insert_date"];
            UpdateDate	=	(System.String)param["update_date"];
        }

			/// <summary>
			/// Builds a new dictionary using the same thirteen keys the factory reads. Unset
			/// properties appear as null values, and each key is added once because Dictionary.Add
			/// throws on a repeat.
			/// </summary>
			public Dictionary<string,object>	createTable()
			{
				var	tmp	=	new	Dictionary<string,object>();
					tmp.Add("id",Id);
					tmp.Add("group_no",GroupNo);
					tmp.Add("level",Level);
					tmp.Add("exp",Exp);
					tmp.Add("total_exp",TotalExp);
					tmp.Add("hp",Hp);
					tmp.Add("atk",Atk);
					tmp.Add("def",Def);
					tmp.Add("mdef",Mdef);
					tmp.Add("speed",Speed);
					tmp.Add("delete_flg",DeleteFlg);
					tmp.Add("insert_date",InsertDate);
					tmp.Add("update_date",UpdateDate);
				return tmp;
			}

        /// <summary>
        /// Constant copy of the table name, readable without an instance.
        /// </summary>
        public static class Constants
        {
            public	const	string	TableName	=	"character_exp";
        }
    }
}
