/*
 * Builds SQL for character liking words rows on behalf of CommitterBase: a row without the delete
 * flag becomes one replace statement from its parsed model, and a flagged row becomes one delete.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class CharacterLikingWordsCommitter : CommitterBase
    {

        public CharacterLikingWordsCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.CharacterLikingWords model = Model.Master.CharacterLikingWords.createCharacterLikingWords(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // Only the id is read, so the row's other fields are not needed here.
            yield return SqlBuilder.delete("character_liking_words", new Column("id", data["id"].ToString()));
        }

    }

}
