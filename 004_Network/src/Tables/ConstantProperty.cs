/*
 * Holds the constant property master records in memory, indexed by both Id and Name, and serves
 * them as typed values. Load fills both maps from the list that Methods.Get passes to its
 * callback, Replace merges received records into them, and Clear empties them. The public getters
 * look records up by Name only. The plain getters throw when the name is missing or its text does
 * not parse, while the Optionally getters return null in either case.
 */
using System;
using System.Collections.Generic;
using Model.Master;
using Network;
using Tables.Utils;
using UnityLibs;

namespace Tables
{
    public class ConstantProperty : IMasterLinker
    {
        // ID - 定数名に基づいてマッピング
        private readonly Dictionary<long, ParsedConstantProperty> properties =
            new Dictionary<long, ParsedConstantProperty>();

        /// <summary>
        /// Indexes the same record objects as properties, keyed by Name, so it must be kept in step
        /// with the Id map. Each name can point to only one record.
        /// </summary>
        private readonly Dictionary<string, ParsedConstantProperty> propertiesAtName =
            new Dictionary<string, ParsedConstantProperty>();

        // マスターデータのロード
        void IMasterLinker.Load(Action OnCompleted)
        {
            properties.Clear();
            propertiesAtName.Clear();

            Methods.Get<ParsedConstantProperty>(null, delegate(List<ParsedConstantProperty> List)
            {
                // Cleared again inside the callback so that Add meets empty maps even if records
                // were stored between the request and its answer. A duplicate Id or Name within
                // the list still makes Add throw.
                properties.Clear();
                propertiesAtName.Clear();

                foreach (var Record in List)
                {
                    properties.Add(Record.Id, Record);
                    propertiesAtName.Add(Record.Name, Record);
                }
                OnCompleted();
            });
        }

        // マスターデータの差し替え
        void IMasterLinker.Replace(List<object> Data, Action OnCompleted)
        {
            foreach (var received in Data)
            {
                // Each received item must be a field dictionary, and any other type makes this
                // cast throw.
                var hash = (Dictionary<string, object>) received;
                var parsedRecord = new ParsedConstantProperty(Model.Master.ConstantProperty.createConstantProperty(hash));
                ParsedConstantProperty current;
                var isExist = properties.TryGetValue(parsedRecord.Id, out current);
                if (isExist)
                {
                    properties[parsedRecord.Id] = parsedRecord;

                    // An existing Id may arrive under a new Name. For example, renaming record 5
                    // from "A" to "B" removes key "A" and adds "B", so no stale name keeps
                    // pointing at the old record.
                    if (current.Name == parsedRecord.Name)
                    {
                        propertiesAtName[parsedRecord.Name] = parsedRecord;
                    }
                    else
                    {
                        propertiesAtName.Remove(current.Name);
                        // This Add, and the Add of a new record below, throws if the Name is
                        // already held by a different record.
                        propertiesAtName.Add(parsedRecord.Name, parsedRecord);
                    }
                }
                else
                {
                    properties.Add(parsedRecord.Id, parsedRecord);
                    propertiesAtName.Add(parsedRecord.Name, parsedRecord);
                }
            }
            OnCompleted();
        }

        void IMasterLinker.Clear()
        {
            properties.Clear();
            propertiesAtName.Clear();
        }

        // マスターデータのAPIリクエストレシーバー
        private class GetConstantPropertyListReceiver : IGetConstantPropertyListListener
        {
            /// <summary>
            /// Must be set before the listener is called, since the receiver only forwards the list
            /// to it.
            /// </summary>
            public Action<List<Model.Master.ConstantProperty>> OnGot;

            void IGetConstantPropertyListListener.OnGetConstantPropertyList(List<Model.Master.ConstantProperty> List)
            {
                OnGot(List);
            }
        }

        // シングルトンインスタンス
        public static ConstantProperty Instance
        {
            // Resolves to the linker held by the MasterLinkage component on each access.
            get { return UniqueComponent<MasterLinkage>.Instance.Linkers.ConstantProperty; }
        }

        // 定数名マップに存在するか
        public bool HasName(string Name)
        {
            return propertiesAtName.ContainsKey(Name);
        }

        // テキストを取得
        public string GetString(string Name)
        {
            var prop = Get(Name);
            return prop.Value;
        }

        // テキストを取得(NULLを認める版)
        public string OptionallyGetString(string Name)
        {
            var prop = OptionallyGet(Name);
            return prop == null ? null : prop.Value;
        }

        // long値を取得
        public long GetInt64(string Name)
        {
            var prop = Get(Name);
            // Like the other plain getters, this throws FormatException when the stored text does
            // not parse.
            return long.Parse(prop.Value);
        }

        // long値を取得(NULLを認める版)
        public long? OptionallyGetInt64(string Name)
        {
            var prop = OptionallyGet(Name);
            long value;
            // Null covers both a missing name and unparsable text, so callers cannot tell the two
            // apart.
            if (prop != null && long.TryParse(prop.Value, out value))
                return value;
            return null;
        }

        // double値を取得
        public double GetDouble(string Name)
        {
            var prop = Get(Name);
            return double.Parse(prop.Value);
        }

        // double値を取得(NULLを認める版)
        public double? OptionallyGetDouble(string Name)
        {
            var prop = OptionallyGet(Name);
            double value;
            if (prop != null && double.TryParse(prop.Value, out value))
                return value;
            return null;
        }

        // DateTime値を取得
        public DateTime GetDateTime(string Name)
        {
            var prop = Get(Name);
            return DateTime.Parse(prop.Value);
        }

        // DateTime値を取得(NULLを認める版)
        public DateTime? OptionallyGetDateTime(string Name)
        {
            var prop = OptionallyGet(Name);
            DateTime value;
            if (prop != null && DateTime.TryParse(prop.Value, out value))
                return value;
            return null;
        }

        // カテゴリを取得
        public long GetCategory(string Name)
        {
            var prop = Get(Name);
            return prop.Category;
        }

        // カテゴリを取得(NULLを認める版)
        public long? OptionallyGetCategory(string Name)
        {
            var prop = OptionallyGet(Name);
            if (prop != null)
                return prop.Category;
            return null;
        }

        // 検索(NULLを認めない版)
        private ParsedConstantProperty Get(string Name)
        {
            // The indexer throws KeyNotFoundException for an unknown name. Callers that may miss
            // should use HasName or the Optionally getters.
            return propertiesAtName[Name];
        }

        // 検索(NULLを認める版)
        private ParsedConstantProperty OptionallyGet(string Name)
        {
            ParsedConstantProperty value;
            if (!propertiesAtName.TryGetValue(Name, out value))
                return null;
            return value;
        }
    }
}
