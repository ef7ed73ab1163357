/*
 * Builds SQL for constant property rows for CommitterBase: unflagged rows are parsed and written
 * by replace, and flagged rows are deleted by id, with one statement each.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class ConstantPropertyCommitter : CommitterBase
    {

        public ConstantPropertyCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.ConstantProperty model = Model.Master.ConstantProperty.createConstantProperty(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // The key is the row's id, converted with ToString.
            yield return SqlBuilder.delete("constant_property", new Column("id", data["id"].ToString()));
        }

    }

}
