/*
 * Holds one row of the jukebox master table, with every column kept as text. A row comes in either
 * from a server dictionary through createJukebox or from the local store through deserialize, and
 * goes out through serialize. setSchema declares the same nine columns for the table. The column
 * names are written out separately in setSchema, serialize, deserialize and createJukebox, so
 * adding or renaming a column means changing all four.
 */
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    /// <summary>
    /// Master definition of one jukebox track. Every field is kept as the stored string.
    /// </summary>
    public class Jukebox : ModelBaseForMaster
    {
        public Jukebox()
        {
        }

        /// <summary>
        /// Database.getList&lt;Jukebox&gt; builds its SELECT from this name, and
        /// CamouflageDictionary matches a query's FROM table against it, so it must name the stored
        /// table.
        /// </summary>
        public override string TableName {
            get {
                return "jukebox";
            }
        }

        public string Id { get;set;}
        public string OrderNo { get;set;}
        public string Name { get;set;}
        public string Ruby { get;set;}
        public string ThumbnailId { get;set;}
        public string ResourceId { get;set;}
        public string DeleteFlg { get;set;}
        public string InsertDate { get;set;}
        public string UpdateDate { get;set;}

        /// <summary>
        /// A missing key becomes an empty string.
        /// </summary>
        public static Jukebox createJukebox(IDictionary<string,object> param)
        {
            Jukebox result = new Jukebox();
            // Convert.ToString turns a numeric value into its text (3 becomes "3") and a null into
            // an empty string, so no field built here is left null.
            result.Id = System.Convert.ToString(param.TryGetValue<string,object>("id"));
            result.OrderNo = System.Convert.ToString(param.TryGetValue<string,object>("order_no"));
            result.Name = System.Convert.ToString(param.TryGetValue<string,object>("name"));
            result.Ruby = System.Convert.ToString(param.TryGetValue<string,object>("ruby"));
            result.ThumbnailId = System.Convert.ToString(param.TryGetValue<string,object>("thumbnail_id"));
            result.ResourceId = System.Convert.ToString(param.TryGetValue<string,object>("resource_id"));
            result.DeleteFlg = System.Convert.ToString(param.TryGetValue<string,object>("delete_flg"));
            result.InsertDate = System.Convert.ToString(param.TryGetValue<string,object>("insert_date"));
            result.UpdateDate = System.Convert.ToString(param.TryGetValue<string,object>("update_date"));

            return result;
        }

        protected override void setSchema(List<Schema> Param)
        {
            // Param is ignored: the schema is always this fixed list, all TEXT, with id as the
            // only primary key.
            List<Schema> schemaList = new List<Schema>() {
                new Schema("TEXT", "id", new []{Schema.Attribute.Primary_Key}),
                new Schema("TEXT", "order_no"),
                new Schema("TEXT", "name"),
                new Schema("TEXT", "ruby"),
                new Schema("TEXT", "thumbnail_id"),
                new Schema("TEXT", "resource_id"),
                new Schema("TEXT", "delete_flg"),
                new Schema("TEXT", "insert_date"),
                new Schema("TEXT", "update_date")
            };

            base.setSchema(schemaList);
        }

        public override List<Column> serialize()
        {
            // Each Column pairs a stored column name with the property's current text, in the same
            // order as setSchema.
            List<Column> columnList = new List<Column>() {
                new Column("id", Id),
                new Column("order_no", OrderNo),
                new Column("name", Name),
                new Column("ruby", Ruby),
                new Column("thumbnail_id", ThumbnailId),
                new Column("resource_id", ResourceId),
                new Column("delete_flg", DeleteFlg),
                new Column("insert_date", InsertDate),
                new Column("update_date", UpdateDate),
            };

            return base.serialize (columnList);
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize (param);
            // A key missing from the Hashtable leaves the field null, unlike in createJukebox. A
            // value that is not a string throws InvalidCastException. Rows read through DBUtils
            // hold only decoded strings or null.
            this.Id = (string)param ["id"];
            this.OrderNo = (string)param ["order_no"];
            this.Name = (string)param ["name"];
            this.Ruby = (string)param ["ruby"];
            this.ThumbnailId = (string)param ["thumbnail_id"];
            this.ResourceId = (string)param ["resource_id"];
            this.DeleteFlg = (string)param ["delete_flg"];
            this.InsertDate = (string)param ["insert_date"];
            this.UpdateDate = (string)param ["update_date"];
        }
    }
}
