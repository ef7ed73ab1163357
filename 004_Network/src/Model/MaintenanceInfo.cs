/*
 * Holds a notice made of two strings, a title and a message, and converts it between a response
 * dictionary, two TEXT columns and a row Hashtable. Unlike the other models in this document, no
 * column is marked as primary key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using ModelsUtil;
using UnityLibs;
using UnityEngine;

namespace Model
{
    public class MaintenanceInfo : ModelBase
    {
        public MaintenanceInfo()
        {
        }


        public override string TableName {
            get {
                return "maintenanceInfo";
            }
        }

        public static class Constants
        {
            public const string TableName = "maintenanceInfo";
        }



        public string Title { get;set;} // タイトル
        public string Message { get;set;} // メッセージ



        /// <summary>
        /// Convert.ToString turns a null lookup result into an empty string instead of leaving the
        /// property null.
        /// </summary>
        public static MaintenanceInfo createMaintenanceInfo(IDictionary<string,object> param)
        {
            MaintenanceInfo result = new MaintenanceInfo();
            result.Title = System.Convert.ToString(param.TryGetValue<string,object>("title"));
            result.Message = System.Convert.ToString(param.TryGetValue<string,object>("message"));


            return result;
        }

        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> schemaList = new List<Schema>() {
                new Schema("TEXT", "title"),
                new Schema("TEXT", "message")
            };

            base.setSchema(schemaList);
        }

        /// <summary>
        /// シリアライズ
        /// </summary>
        public override List<Column> serialize()
        {

            // Both properties are already strings, so they go into the columns with no conversion.
            List<Column> columnList = new List<Column>() {
                new Column("title", Title), 
                new Column("message", Message), 

            };

            return base.serialize (columnList);
        }

        /// <summary>
        /// デシリアライズ
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            // Runs the base step first. A missing key reads as null from the Hashtable, so the
            // matching property becomes null instead of throwing.
            base.deserialize (param);
            this.Title = (string)param ["title"]; // タイトル
            this.Message = (string)param ["message"]; // メッセージ

        }
        
        /// <summary>
        /// Uses the same two keys as the schema and serialize.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var result = new Dictionary<string, object>();
            result.Add("title", this.Title);
            result.Add("message", this.Message);

            return result;
        }
    }
}
