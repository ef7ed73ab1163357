/*
 * Turns jukebox data into SQL. An update yields one replace statement from the Jukebox model's
 * TableName and serialized Columns, and a delete yields one delete statement on "jukebox" by "id".
 * Both are built only when the result is enumerated.
 */
using UnityLibs;
using System.Collections.Generic;
using Model.Master;

namespace Network {
	public class JukeboxCommitter : CommitterBase {

		public JukeboxCommitter()
			: base() {
		}

		public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data) {
			Jukebox param = Jukebox.createJukebox(data);
			yield return SqlBuilder.replace(param.TableName, param.serialize().ToArray());
		}

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data) {
			yield return SqlBuilder.delete("jukebox", new Column("id", data["id"].ToString(), Column.ConditionType.Eq));
		}
	}
}
