/*
 * Turns master_update_date records into SQL: a replace from Model.Master.MasterUpdateDate on
 * update, and a delete matching id on removal.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns master_update_date master records from the server into SQL for the local database.
    /// </summary>
    public class MasterUpdateDateCommitter : CommitterBase
    {
        public MasterUpdateDateCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// This is Model.Master.MasterUpdateDate, not the class nested in MasterUpdater, whose
			// dates are stored in the master_updater table under a table_name and identifier key.
			Model.Master.MasterUpdateDate model = Model.Master.MasterUpdateDate.createMasterUpdateDate(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("master_update_date",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
