/*
 * Maps one row of the character_crosstalk master table to an object with eight string columns.
 * createCharacterCrosstalk fills a new instance from a generic dictionary, and deserialize refills
 * an existing one from a Hashtable after the base class has read its part. serialize hands the
 * columns to ModelBaseForMaster, createTable returns them as a dictionary, and setSchema declares
 * them. All five places list the keys in the same order and must stay in step when a column is
 * added or renamed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;


namespace Model.Master
{
    /// <summary>
    /// Master-data model for the character_crosstalk table; ModelBaseForMaster performs the storage
    /// work using the schema and columns this class supplies.
    /// </summary>
    public class CharacterCrosstalk : ModelBaseForMaster
    {
        public CharacterCrosstalk() : base() { }

        /// <summary>
        /// Must match Constants.TableName below, since the two are separate literals.
        /// </summary>
        public	override	string	TableName	{
            get{
                return	"character_crosstalk";
            }
        }

        /// <summary>
        /// Properties default to null; Priority is kept as text, so comparing two priorities as
        /// strings is character by character, with "10" ordering before "9", and they need parsing
        /// before numeric ordering.
        /// </summary>
        public String	Id	{get; set;}	= default(System.String);
        public String	GroupNo	{get; set;}	= default(System.String);
        public String	ConditionId	{get; set;}	= default(System.String);
        public String	MessageId	{get; set;}	= default(System.String);
        public String	Priority	{get; set;}	= default(System.String);
        public String	DeleteFlg	{get; set;}	= default(System.String);
        public String	InsertDate	{get; set;}	= default(System.String);
        public String	UpdateDate	{get; set;}	= default(System.String);

        /// <summary>
        /// Values are converted with Convert.ToString rather than cast, so this factory accepts
        /// non-string values from the dictionary and stores their text form.
        /// </summary>
        public	static	CharacterCrosstalk	createCharacterCrosstalk(IDictionary<String,object>	param)
        {
            var	ret	=	new	CharacterCrosstalk();
            ret.Id	=	Convert.ToString(ModelsHelper.TryGetValue(param,"id"));
            ret.GroupNo	=	Convert.ToString(ModelsHelper.TryGetValue(param,"group_no"));
            ret.ConditionId	=	Convert.ToString(ModelsHelper.TryGetValue(param,"condition_id"));
            ret.MessageId	=	Convert.ToString(ModelsHelper.TryGetValue(param,"message_id"));
            ret.Priority	=	Convert.ToString(ModelsHelper.TryGetValue(param,"priority"));
            ret.DeleteFlg	=	Convert.ToString(ModelsHelper.TryGetValue(param,"delete_flg"));
            ret.InsertDate	=	Convert.ToString(ModelsHelper.TryGetValue(param,"insert_date"));
            ret.UpdateDate	=	Convert.ToString(ModelsHelper.TryGetValue(param,"update_date"));
            return	ret;
        }


        /// <summary>
        /// Declares all eight columns as TEXT, with id as the only primary key; the order here
        /// matches serialize and createTable.
        /// </summary>
        protected	override	void	setSchema(List<Schema> Param)
        {
            var	sc	=	new	List<Schema>();
				sc.Add(new	Schema("TEXT","id",new Schema.Attribute[] {Schema.Attribute.Primary_Key} ));
				sc.Add(new	Schema("TEXT","group_no",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","condition_id",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","message_id",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","priority",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","delete_flg",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","insert_date",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","update_date",new Schema.Attribute[] {} ));
            base.setSchema(sc);
        }

        /// <summary>
        /// Each Column carries ConditionType.None and ConjuctionType.None, so nothing here acts as
        /// a query condition; base.serialize builds the result from the list.
        /// </summary>
        public override List<Column>    serialize()
        {
            var	clm	=	new	List<Column>();
            clm.Add( new	Column("id", Id, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("group_no", GroupNo, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("condition_id", ConditionId, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("message_id", MessageId, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("priority", Priority, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("delete_flg", DeleteFlg, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("insert_date", InsertDate, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("update_date", UpdateDate, Column.ConditionType.None , Column.ConjuctionType.None));
			return base.serialize(clm);
        }

        /// <summary>
        /// Runs base.deserialize before reading the columns. Direct casts mean an absent key yields
        /// null, while a stored number such as a boxed int 2 under priority throws
        /// InvalidCastException.
        /// </summary>
        public override	void	deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id	=	(System.String)param["id"];
            GroupNo	=	(System.String)param["group_no"];
            ConditionId	=	(System.String)param["condition_id"];
            MessageId	=	(System.String)param["message_id"];
            Priority	=	(System.String)param["priority"];
            DeleteFlg	=	(System.String)param["delete_flg"];
            InsertDate	=	(System.String)param["insert_date"];
            UpdateDate	=	(System.String)param["update_date"];
        }

			/// <summary>
			/// Produces a fresh dictionary whose keys match those the factory reads, with nulls
			/// kept as entries for unset properties.
			/// </summary>
			public Dictionary<string,object>	createTable()
			{
				var	tmp	=	new	Dictionary<string,object>();
					tmp.Add("id",Id);
					tmp.Add("group_no",GroupNo);
					tmp.Add("condition_id",ConditionId);
					tmp.Add("message_id",MessageId);
					tmp.Add("priority",Priority);
					tmp.Add("delete_flg",DeleteFlg);
					tmp.Add("insert_date",InsertDate);
					tmp.Add("update_date",UpdateDate);
				return tmp;
			}

        /// <summary>
        /// The table name as a constant, for code that needs it without an instance.
        /// </summary>
        public static class Constants
        {
            public	const	string	TableName	=	"character_crosstalk";
        }
    }
}
