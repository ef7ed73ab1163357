/*
 * Builds SQL text for ArenaNpcData: update yields one replace statement from the model, and delete
 * yields one statement on arenanpcdata.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    public class ArenaNpcDataCommitter : CommitterBase
    {
        public ArenaNpcDataCommitter() : base()
        {
        }
         
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.ArenaNpcData model = Model.ArenaNpcData.createArenaNpcData(data);
			
			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }
		
		/// <summary>
		/// Delete is given only the table name and no Column, so it reads nothing from data, not
		/// even an id.
		/// </summary>
		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("arenanpcdata"
			);
        }
    }
}
