/*
 * Turns guaranteed-drop data into SQL. An update yields one replace statement built from the
 * serialized GashaFixedDrawing, and a delete yields one delete statement matching "id". Both run
 * lazily, so a missing "id" key throws only when the result is enumerated.
 */
using UnityLibs;
using System.Collections.Generic;
using Model.Master;

namespace Network {
	public class GashaFixedDrawingCommitter : CommitterBase {

		public GashaFixedDrawingCommitter()
			: base() {
		}

		public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data) {
			GashaFixedDrawing param = GashaFixedDrawing.createGashaFixedDrawing(data);
			yield return SqlBuilder.replace(param.TableName, param.serialize().ToArray());
		}

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data) {
			yield return SqlBuilder.delete("gasha_fixed_drawing", new Column("id", data["id"].ToString(), Column.ConditionType.Eq));
		}
	}
}
