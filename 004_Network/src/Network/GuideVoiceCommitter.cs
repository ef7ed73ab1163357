/*
 * Maps one guide_voice record to SQL. An update builds the model and yields its replace statement;
 * a delete yields a statement keyed on the record's id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns guide_voice master records from the server into SQL for the local database.
    /// </summary>
    public class GuideVoiceCommitter : CommitterBase
    {
        public GuideVoiceCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.GuideVoice model = Model.Master.GuideVoice.createGuideVoice(data);

			// Yields exactly one statement. Because this is an iterator, nothing runs, not even
			// the factory call, until the caller enumerates the result.
			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("guide_voice",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
