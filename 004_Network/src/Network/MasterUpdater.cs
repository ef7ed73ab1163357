using System;
using System.Collections;
using System.Collections.Generic;
using Model;
using UnityLibs;

namespace Network
{
    /// <summary>
    /// Keeps the local master tables up to date. Every reply names, in master_update_date, when
    /// each master table last changed on the server. Tables whose dates differ from the ones stored
    /// here are fetched with getMasterData (asking for the rows changed since the stored date),
    /// committed to the database, merged into the table caches (MasterLinkage.Replace), and only
    /// then are their new dates stored. Registrations are handled one after another; each one's
    /// callback runs when its tables are done, or at once when nothing changed.
    /// </summary>
    public class MasterUpdater : UniqueComponent<MasterUpdater>
    {
        public const string DatabaseTableName = "master_updater";

        private class Registration
        {
            public List<object> MasterUpdateDate;
            public Action Complete;
        }

        private readonly Queue<Registration> registrations = new Queue<Registration>();
        private bool updating;

        /// <summary>Stored dates by table name and identifier; null until read from the database.</summary>
        private Dictionary<string, MasterUpdateDate> stored;

        private Dictionary<string, MasterUpdateDate> Stored
        {
            get
            {
                if (stored == null)
                {
                    stored = new Dictionary<string, MasterUpdateDate>();
                    foreach (var row in Database.Instance.selectNow(DatabaseTableName, null))
                    {
                        var date = new MasterUpdateDate();
                        date.deserialize(row);
                        stored[date.Key] = date;
                    }
                }
                return stored;
            }
        }

        public static ModelBase CreateModel()
        {
            return new MasterUpdateDate();
        }

        public void RegisterWantToUpdateMasters(List<object> masterUpdateDate, Action complete)
        {
            registrations.Enqueue(new Registration { MasterUpdateDate = masterUpdateDate, Complete = complete });
            if (!updating)
            {
                ProcessNext();
            }
        }

        /// <summary>Forgets the stored dates, so they are read again (after the tables are recreated).</summary>
        public void ClearCache()
        {
            stored = null;
        }

        private void ProcessNext()
        {
            if (registrations.Count <= 0)
            {
                updating = false;
                return;
            }
            updating = true;
            var registration = registrations.Dequeue();
            var received = new List<MasterUpdateDate>();
            var wanted = new List<MasterUpdateDate>();
            if (registration.MasterUpdateDate != null)
            {
                foreach (IDictionary<string, object> entry in registration.MasterUpdateDate)
                {
                    var date = MasterUpdateDate.createMasterUpdateDate(entry);
                    MasterUpdateDate current;
                    if (Stored.TryGetValue(date.Key, out current))
                    {
                        if (current.LastUpdateDate == date.LastUpdateDate && current.LastDeleteDate == date.LastDeleteDate)
                        {
                            continue;
                        }
                        wanted.Add(current);
                    }
                    else
                    {
                        wanted.Add(new MasterUpdateDate { TableNameData = date.TableNameData, Identifier = date.Identifier, LastUpdateDate = string.Empty });
                    }
                    received.Add(date);
                }
            }
            if (wanted.Count <= 0)
            {
                Finish(registration);
                return;
            }
            RequestHelper.GetMasterData(new Receiver(this, registration, received), wanted, new RequestOption.SuppressMasterUpdate());
        }

        private void Finish(Registration registration)
        {
            try
            {
                if (registration.Complete != null)
                {
                    registration.Complete();
                }
            }
            finally
            {
                ProcessNext();
            }
        }

        /// <summary>Commits the rows, merges them into the caches, then stores the new dates.</summary>
        private void Apply(Registration registration, List<MasterUpdateDate> received, Dictionary<string, object> tables)
        {
            RequestHelper.updateTables(tables, () =>
            {
                var updateList = new List<MasterLinkage.UpdateData>();
                foreach (var table in tables)
                {
                    var rows = table.Value as List<object>;
                    if (rows != null)
                    {
                        updateList.Add(new MasterLinkage.UpdateData { TableName = table.Key, Data = rows });
                    }
                }
                Action store = () =>
                {
                    var sqlList = new List<string>();
                    foreach (var date in received)
                    {
                        Stored[date.Key] = date;
                        sqlList.Add(SqlBuilder.replace(DatabaseTableName, date.serialize().ToArray()));
                    }
                    Database.Instance.execute(sqlList, Database.LockType.Write, () => Finish(registration));
                };
                var linkage = UniqueComponent<MasterLinkage>.Instance;
                if (linkage != null)
                {
                    linkage.Replace(updateList, store);
                }
                else
                {
                    store();
                }
            });
        }

        private class Receiver : GetMasterDataListener.IEventListener
        {
            private readonly MasterUpdater updater;
            private readonly Registration registration;
            private readonly List<MasterUpdateDate> received;

            public Receiver(MasterUpdater updater, Registration registration, List<MasterUpdateDate> received)
            {
                this.updater = updater;
                this.registration = registration;
                this.received = received;
            }

            public void OnGetMasterData(GetMasterDataResponse response)
            {
                updater.Apply(registration, received, response.Tables ?? new Dictionary<string, object>());
            }

            /// <summary>The dates stay as they were, so the next reply asks for these tables again.</summary>
            public void OnGetMasterDataFailed(string errorCode)
            {
                updater.Finish(registration);
            }
        }

        /// <summary>
        /// When one master table (with an identifier) last changed, as the server reports it and as
        /// stored here, one row per table and identifier.
        /// </summary>
        public class MasterUpdateDate : ModelBase
        {
            public override string TableName
            {
                get { return DatabaseTableName; }
            }

            /// <summary>The "table_name" column; TableName is the name of this model's own table.</summary>
            public string TableNameData { get; set; }
            public string Identifier { get; set; }
            public string LastUpdateDate { get; set; }
            public string LastDeleteDate { get; set; }

            internal string Key
            {
                get { return TableNameData + "\n" + Identifier; }
            }

            public static MasterUpdateDate createMasterUpdateDate(IDictionary<string, object> param)
            {
                return new MasterUpdateDate
                {
                    TableNameData = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "table_name")),
                    Identifier = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "identifier")),
                    LastUpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "last_update_date")),
                    LastDeleteDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "last_delete_date")),
                };
            }

            /// <summary>The entry getMasterData takes for this table: its name, identifier and the date held.</summary>
            public Dictionary<string, object> CreateTableWithoutLastDeleteDate()
            {
                return new Dictionary<string, object>
                {
                    { "table_name", TableNameData },
                    { "identifier", Identifier },
                    { "last_update_date", LastUpdateDate },
                };
            }

            protected override void setSchema(List<Schema> Param)
            {
                base.setSchema(new List<Schema>
                {
                    new Schema("TEXT", "table_name"),
                    new Schema("TEXT", "identifier"),
                    new Schema("TEXT", "last_update_date"),
                    new Schema("TEXT", "last_delete_date"),
                    new PrimaryKey("table_name", "identifier"),
                });
            }

            public override List<Column> serialize()
            {
                return base.serialize(new List<Column>
                {
                    new Column("table_name", TableNameData),
                    new Column("identifier", Identifier),
                    new Column("last_update_date", LastUpdateDate),
                    new Column("last_delete_date", LastDeleteDate),
                });
            }

            public override void deserialize(Hashtable param)
            {
                base.deserialize(param);
                TableNameData = (string)param["table_name"];
                Identifier = (string)param["identifier"];
                LastUpdateDate = (string)param["last_update_date"];
                LastDeleteDate = (string)param["last_delete_date"];
            }
        }
    }
}
