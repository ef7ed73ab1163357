/*
 * Produces the SQL that CommitterBase runs for character voice rows: one replace built from the
 * parsed model, or one delete by id when the row carries the delete flag.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class CharacterVoiceCommitter : CommitterBase
    {

        public CharacterVoiceCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.CharacterVoice model = Model.Master.CharacterVoice.createCharacterVoice(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // Only the id is read.
            yield return SqlBuilder.delete("character_voice", new Column("id", data["id"].ToString()));
        }

    }

}
