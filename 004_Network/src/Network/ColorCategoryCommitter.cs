/*
 * Gives CommitterBase the SQL for color category rows: one replace from the parsed model, or, for
 * a row flagged deleted, one delete matching its id.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class ColorCategoryCommitter : CommitterBase
    {

        public ColorCategoryCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            // Parsing happens only for rows that are not flagged deleted.
            Model.Master.ColorCategory model = Model.Master.ColorCategory.createColorCategory(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            yield return SqlBuilder.delete("color_category", new Column("id", data["id"].ToString()));
        }

    }

}
