/*
 * Turns character skill rows into SQL for CommitterBase: an unflagged row is parsed and replaced
 * as a whole, and a flagged row is deleted by its id.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class CharacterSkillCommitter : CommitterBase
    {

        public CharacterSkillCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.CharacterSkill model = Model.Master.CharacterSkill.createCharacterSkill(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // The id is turned into text with ToString before it is matched.
            yield return SqlBuilder.delete("character_skill", new Column("id", data["id"].ToString()));
        }

    }

}
