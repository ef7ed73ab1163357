/*
 * Builds the SQL that keeps the local navi_voice table in line with server records. An update
 * yields one replace statement from the parsed model, and a removal yields one delete matched on
 * id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns navi_voice master records from the server into SQL for the local database.
    /// </summary>
    public class NaviVoiceCommitter : CommitterBase
    {
        public NaviVoiceCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.NaviVoice model = Model.Master.NaviVoice.createNaviVoice(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The delete names its table as a literal, while the update takes model.TableName, so
			// renaming the table means changing both.
			yield return UnityLibs.SqlBuilder.delete("navi_voice",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
