/*
 * Builds one SQL statement per information_gift record. createUpdateSql goes through the
 * InformationGift model and its serialized columns; createDeleteSql uses only the id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns information_gift master records from the server into SQL for the local database.
    /// </summary>
    public class InformationGiftCommitter : CommitterBase
    {
        public InformationGiftCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.InformationGift model = Model.Master.InformationGift.createInformationGift(data);

			// serialize() supplies the column list, so the replace writes whatever columns the
			// model serializes, into whatever table the model names.
			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("information_gift",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
