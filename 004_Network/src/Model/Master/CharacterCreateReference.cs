/*
 * Maps one row of the character_create_reference master table to an object whose eight columns are
 * all held as strings. A row is built from a generic dictionary by createCharacterCreateReference,
 * or filled in place from a Hashtable by deserialize. serialize and createTable go the other way,
 * producing a column list for the base class and a plain dictionary. setSchema declares the same
 * eight columns, so the factory, schema, serialize, deserialize and createTable must all use
 * identical snake_case keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;


namespace Model.Master
{
    /// <summary>
    /// Inherits table handling from ModelBaseForMaster and supplies the table name, the column
    /// schema and the mapping between properties and column keys.
    /// </summary>
    public class CharacterCreateReference : ModelBaseForMaster
    {
        public CharacterCreateReference() : base() { }

        /// <summary>
        /// Returns the same literal as Constants.TableName, so renaming the table means changing
        /// both places.
        /// </summary>
        public	override	string	TableName	{
            get{
                return	"character_create_reference";
            }
        }

        /// <summary>
        /// Every property starts as null, the default for string, until the factory or deserialize
        /// assigns it.
        /// </summary>
        public String	Id	{get; set;}	= default(System.String);
        public String	GroupNo	{get; set;}	= default(System.String);
        public String	Category	{get; set;}	= default(System.String);
        public String	Gender	{get; set;}	= default(System.String);
        public String	ReferenceId	{get; set;}	= default(System.String);
        public String	DeleteFlg	{get; set;}	= default(System.String);
        public String	InsertDate	{get; set;}	= default(System.String);
        public String	UpdateDate	{get; set;}	= default(System.String);

        /// <summary>
        /// Each column is read by its snake_case key and passed through Convert.ToString rather
        /// than cast. Whatever non-string value the helper returns is therefore turned into text
        /// instead of raising a cast error.
        /// </summary>
        public	static	CharacterCreateReference	createCharacterCreateReference(IDictionary<String,object>	param)
        {
            var	ret	=	new	CharacterCreateReference();
            ret.Id	=	Convert.ToString(ModelsHelper.TryGetValue(param,"id"));
            ret.GroupNo	=	Convert.ToString(ModelsHelper.TryGetValue(param,"group_no"));
            ret.Category	=	Convert.ToString(ModelsHelper.TryGetValue(param,"category"));
            ret.Gender	=	Convert.ToString(ModelsHelper.TryGetValue(param,"gender"));
            ret.ReferenceId	=	Convert.ToString(ModelsHelper.TryGetValue(param,"reference_id"));
            ret.DeleteFlg	=	Convert.ToString(ModelsHelper.TryGetValue(param,"delete_flg"));
            ret.InsertDate	=	Convert.ToString(ModelsHelper.TryGetValue(param,"insert_date"));
            ret.UpdateDate	=	Convert.ToString(ModelsHelper.TryGetValue(param,"update_date"));
            return	ret;
        }


        /// <summary>
        /// Builds the column list from scratch and hands it to base.setSchema. Every column is TEXT
        /// and only id has Primary_Key, so ids are stored and matched as strings.
        /// </summary>
        protected	override	void	setSchema(List<Schema> Param)
        {
            var	sc	=	new	List<Schema>();
				sc.Add(new	Schema("TEXT","id",new Schema.Attribute[] {Schema.Attribute.Primary_Key} ));
				sc.Add(new	Schema("TEXT","group_no",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","category",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","gender",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","reference_id",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","delete_flg",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","insert_date",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","update_date",new Schema.Attribute[] {} ));
            base.setSchema(sc);
        }

        /// <summary>
        /// Adds the columns in schema order with no condition or conjunction set, so the list
        /// describes plain values rather than a filter. base.serialize then produces the returned
        /// list.
        /// </summary>
        public override List<Column>    serialize()
        {
            var	clm	=	new	List<Column>();
            clm.Add( new	Column("id", Id, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("group_no", GroupNo, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("category", Category, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("gender", Gender, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("reference_id", ReferenceId, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("delete_flg", DeleteFlg, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("insert_date", InsertDate, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("update_date", UpdateDate, Column.ConditionType.None , Column.ConjuctionType.None));
			return base.serialize(clm);
        }

        /// <summary>
        /// The base class reads its share of the Hashtable first, then each column is taken by
        /// direct cast. A missing key makes the Hashtable indexer return null, which leaves that
        /// property null, but a value that is not a string, such as a boxed int 3, throws
        /// InvalidCastException.
        /// </summary>
        public override	void	deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id	=	(System.String)param["id"];
            GroupNo	=	(System.String)param["group_no"];
            Category	=	(System.String)param["category"];
            Gender	=	(System.String)param["gender"];
            ReferenceId	=	(System.String)param["reference_id"];
            DeleteFlg	=	(System.String)param["delete_flg"];
            InsertDate	=	(System.String)param["insert_date"];
            UpdateDate	=	(System.String)param["update_date"];
        }

			/// <summary>
			/// Returns a new dictionary keyed with the same names the factory reads, holding null
			/// for any unset property. Dictionary.Add would throw on a repeated key, so each key
			/// must appear once.
			/// </summary>
			public Dictionary<string,object>	createTable()
			{
				var	tmp	=	new	Dictionary<string,object>();
					tmp.Add("id",Id);
					tmp.Add("group_no",GroupNo);
					tmp.Add("category",Category);
					tmp.Add("gender",Gender);
					tmp.Add("reference_id",ReferenceId);
					tmp.Add("delete_flg",DeleteFlg);
					tmp.Add("insert_date",InsertDate);
					tmp.Add("update_date",UpdateDate);
				return tmp;
			}

        /// <summary>
        /// A compile-time copy of the table name, usable without creating an instance.
        /// </summary>
        public static class Constants
        {
            public	const	string	TableName	=	"character_create_reference";
        }
    }
}
