/*
 * Maps one row of the character_evolution master table, nine string columns, to an object.
 * createCharacterEvolution builds an instance from a generic dictionary using Convert.ToString,
 * while deserialize refills one from a Hashtable using direct casts, so the two input paths differ
 * on non-string values. serialize gives ModelBaseForMaster a column list, and createTable gives a
 * plain dictionary. setSchema declares the same nine TEXT columns, so a new column needs a
 * matching entry in every one of these members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;


namespace Model.Master
{
    /// <summary>
    /// Model for the character_evolution table; storage is handled by ModelBaseForMaster using the
    /// schema and columns defined here.
    /// </summary>
    public class CharacterEvolution : ModelBaseForMaster
    {
        public CharacterEvolution() : base() { }

        /// <summary>
        /// Kept equal to Constants.TableName; the literal is written twice.
        /// </summary>
        public	override	string	TableName	{
            get{
                return	"character_evolution";
            }
        }

        /// <summary>
        /// Every property defaults to null. Count is stored as text, so comparing counts as strings
        /// orders "10" before "9"; parse it first for numeric use.
        /// </summary>
        public String	Id	{get; set;}	= default(System.String);
        public String	CharacterFormId	{get; set;}	= default(System.String);
        public String	AfterCharacterFormId	{get; set;}	= default(System.String);
        public String	Type	{get; set;}	= default(System.String);
        public String	ObjectId	{get; set;}	= default(System.String);
        public String	Count	{get; set;}	= default(System.String);
        public String	DeleteFlg	{get; set;}	= default(System.String);
        public String	InsertDate	{get; set;}	= default(System.String);
        public String	UpdateDate	{get; set;}	= default(System.String);

        /// <summary>
        /// Reads the nine keys through the helper and turns each value into text with
        /// Convert.ToString. A numeric count handed in as a number is therefore kept as its string
        /// form rather than rejected.
        /// </summary>
        public	static	CharacterEvolution	createCharacterEvolution(IDictionary<String,object>	param)
        {
            var	ret	=	new	CharacterEvolution();
            ret.Id	=	Convert.ToString(ModelsHelper.TryGetValue(param,"id"));
            ret.CharacterFormId	=	Convert.ToString(ModelsHelper.TryGetValue(param,"character_form_id"));
            ret.AfterCharacterFormId	=	Convert.ToString(ModelsHelper.TryGetValue(param,"after_character_form_id"));
            ret.Type	=	Convert.ToString(ModelsHelper.TryGetValue(param,"type"));
            ret.ObjectId	=	Convert.ToString(ModelsHelper.TryGetValue(param,"object_id"));
            ret.Count	=	Convert.ToString(ModelsHelper.TryGetValue(param,"count"));
            ret.DeleteFlg	=	Convert.ToString(ModelsHelper.TryGetValue(param,"delete_flg"));
            ret.InsertDate	=	Convert.ToString(ModelsHelper.TryGetValue(param,"insert_date"));
            ret.UpdateDate	=	Convert.ToString(ModelsHelper.TryGetValue(param,"update_date"));
            return	ret;
        }


        /// <summary>
        /// Declares nine TEXT columns, with id as the only Primary_Key, so numeric-looking fields
        /// such as count are kept as text by this schema.
        /// </summary>
        protected	override	void	setSchema(List<Schema> Param)
        {
            var	sc	=	new	List<Schema>();
				sc.Add(new	Schema("TEXT","id",new Schema.Attribute[] {Schema.Attribute.Primary_Key} ));
				sc.Add(new	Schema("TEXT","character_form_id",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","after_character_form_id",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","type",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","object_id",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","count",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","delete_flg",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","insert_date",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","update_date",new Schema.Attribute[] {} ));
            base.setSchema(sc);
        }

        /// <summary>
        /// Builds one Column per property in schema order, each without condition or conjunction,
        /// and returns whatever base.serialize makes of the list.
        /// </summary>
        public override List<Column>    serialize()
        {
            var	clm	=	new	List<Column>();
            clm.Add( new	Column("id", Id, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("character_form_id", CharacterFormId, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("after_character_form_id", AfterCharacterFormId, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("type", Type, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("object_id", ObjectId, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("count", Count, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("delete_flg", DeleteFlg, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("insert_date", InsertDate, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("update_date", UpdateDate, Column.ConditionType.None , Column.ConjuctionType.None));
			return base.serialize(clm);
        }

        /// <summary>
        /// base.deserialize must run before the casts so the base state is read first. A key
        /// missing from the Hashtable leaves its property null, while a count stored as a boxed int
        /// 1 would throw InvalidCastException at the cast.
        /// </summary>
        public override	void	deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id	=	(System.String)param["id"];
            CharacterFormId	=	(System.String)param["character_form_id"];
            AfterCharacterFormId	=	(System.String)param["after_character_form_id"];
            Type	=	(System.String)param["type"];
            ObjectId	=	(System.String)param["object_id"];
            Count	=	(System.String)param["count"];
            DeleteFlg	=	(System.String)param["delete_flg"];
            InsertDate	=	(System.String)param["insert_date"];
            UpdateDate	=	(System.String)param["update_date"];
        }

			/// <summary>
			/// Returns a new dictionary with the same nine keys the factory reads, including null
			/// entries for unset properties; each key is added once, as Dictionary.Add throws on
			/// duplicates.
			/// </summary>
			public Dictionary<string,object>	createTable()
			{
				var	tmp	=	new	Dictionary<string,object>();
					tmp.Add("id",Id);
					tmp.Add("character_form_id",CharacterFormId);
					tmp.Add("after_character_form_id",AfterCharacterFormId);
					tmp.Add("type",Type);
					tmp.Add("object_id",ObjectId);
					tmp.Add("count",Count);
					tmp.Add("delete_flg",DeleteFlg);
					tmp.Add("insert_date",InsertDate);
					tmp.Add("update_date",UpdateDate);
				return tmp;
			}

        /// <summary>
        /// Table name as a compile-time constant for use without an instance.
        /// </summary>
        public static class Constants
        {
            public	const	string	TableName	=	"character_evolution";
        }
    }
}
