/*
 * Builds SQL for character max level rows for CommitterBase: each unflagged row is parsed into a
 * model and written as one replace, and each flagged row as one delete.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class CharacterMaxLevelCommitter : CommitterBase
    {

        public CharacterMaxLevelCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.CharacterMaxLevel model = Model.Master.CharacterMaxLevel.createCharacterMaxLevel(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // The row is matched on its id alone.
            yield return SqlBuilder.delete("character_max_level", new Column("id", data["id"].ToString()));
        }

    }

}
