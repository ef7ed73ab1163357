/*
 * Maps one row of the character_crosstalk_condition master table, six string columns, to an
 * object. Rows enter through createCharacterCrosstalkCondition from a generic dictionary or
 * through deserialize from a Hashtable. They leave through serialize, which feeds the base class a
 * column list, or through createTable as a plain dictionary. setSchema fixes the same six columns
 * as TEXT keyed on id, so any column change has to be made in all five members together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;


namespace Model.Master
{
    /// <summary>
    /// Supplies table name, schema and column mapping to ModelBaseForMaster for the
    /// character_crosstalk_condition table.
    /// </summary>
    public class CharacterCrosstalkCondition : ModelBaseForMaster
    {
        public CharacterCrosstalkCondition() : base() { }

        /// <summary>
        /// Duplicates Constants.TableName; both literals must stay identical.
        /// </summary>
        public	override	string	TableName	{
            get{
                return	"character_crosstalk_condition";
            }
        }

        /// <summary>
        /// Unassigned properties stay null.
        /// </summary>
        public String	Id	{get; set;}	= default(System.String);
        public String	Timing	{get; set;}	= default(System.String);
        public String	TriggerCharacterId	{get; set;}	= default(System.String);
        public String	DeleteFlg	{get; set;}	= default(System.String);
        public String	InsertDate	{get; set;}	= default(System.String);
        public String	UpdateDate	{get; set;}	= default(System.String);

        /// <summary>
        /// Each key is read through the helper and converted with Convert.ToString, so a non-string
        /// value is stored as its text instead of causing a cast error.
        /// </summary>
        public	static	CharacterCrosstalkCondition	createCharacterCrosstalkCondition(IDictionary<String,object>	param)
        {
            var	ret	=	new	CharacterCrosstalkCondition();
            ret.Id	=	Convert.ToString(ModelsHelper.TryGetValue(param,"id"));
            ret.Timing	=	Convert.ToString(ModelsHelper.TryGetValue(param,"timing"));
            ret.TriggerCharacterId	=	Convert.ToString(ModelsHelper.TryGetValue(param,"trigger_character_id"));
            ret.DeleteFlg	=	Convert.ToString(ModelsHelper.TryGetValue(param,"delete_flg"));
            ret.InsertDate	=	Convert.ToString(ModelsHelper.TryGetValue(param,"insert_date"));
            ret.UpdateDate	=	Convert.ToString(ModelsHelper.TryGetValue(param,"update_date"));
            return	ret;
        }


        /// <summary>
        /// Six TEXT columns with id as the sole primary key, passed to base.setSchema as a new
        /// list.
        /// </summary>
        protected	override	void	setSchema(List<Schema> Param)
        {
            var	sc	=	new	List<Schema>();
				sc.Add(new	Schema("TEXT","id",new Schema.Attribute[] {Schema.Attribute.Primary_Key} ));
				sc.Add(new	Schema("TEXT","timing",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","trigger_character_id",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","delete_flg",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","insert_date",new Schema.Attribute[] {} ));
				sc.Add(new	Schema("TEXT","update_date",new Schema.Attribute[] {} ));
            base.setSchema(sc);
        }

        /// <summary>
        /// Columns are listed in schema order with no condition or conjunction, then finished by
        /// base.serialize.
        /// </summary>
        public override List<Column>    serialize()
        {
            var	clm	=	new	List<Column>();
            clm.Add( new	Column("id", Id, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("timing", Timing, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("trigger_character_id", TriggerCharacterId, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("delete_flg", DeleteFlg, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("insert_date", InsertDate, Column.ConditionType.None , Column.ConjuctionType.None));
            clm.Add( new	Column("update_date", UpdateDate, Column.ConditionType.None , Column.ConjuctionType.None));
			return base.serialize(clm);
        }

        /// <summary>
        /// Base fields are read first; each column then uses a direct cast, giving null for a
        /// missing key and InvalidCastException for a non-string value.
        /// </summary>
        public override	void	deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id	=	(System.String)param["id"];
            Timing	=	(System.String)param["timing"];
            TriggerCharacterId	=	(System.String)param["trigger_character_id"];
            DeleteFlg	=	(System.String)param["delete_flg"];
            InsertDate	=	(System.String)param["insert_date"];
            UpdateDate	=	(System.String)param["update_date"];
        }

			/// <summary>
			/// Returns a new dictionary keyed exactly as the factory reads, with null values kept
			/// for unset properties.
			/// </summary>
			public Dictionary<string,object>	createTable()
			{
				var	tmp	=	new	Dictionary<string,object>();
					tmp.Add("id",Id);
					tmp.Add("timing",Timing);
					tmp.Add("trigger_character_id",TriggerCharacterId);
					tmp.Add("delete_flg",DeleteFlg);
					tmp.Add("insert_date",InsertDate);
					tmp.Add("update_date",UpdateDate);
				return tmp;
			}

        /// <summary>
        /// Constant form of the table name, available without an instance.
        /// </summary>
        public static class Constants
        {
            public	const	string	TableName	=	"character_crosstalk_condition";
        }
    }
}
