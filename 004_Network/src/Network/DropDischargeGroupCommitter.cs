/*
 * Turns drop-group data into SQL. An update yields one replace statement built from the serialized
 * DropDischargeGroup, and a delete yields one delete statement matching "id". Both are lazy
 * iterators, so a missing "id" key throws only when the result is enumerated.
 */
using UnityLibs;
using System.Collections.Generic;
using Model.Master;

namespace Network {
	public class DropDischargeGroupCommitter : CommitterBase {

		public DropDischargeGroupCommitter()
			: base() {
		}

		public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data) {
			DropDischargeGroup param = DropDischargeGroup.createDropDischargeGroup(data);
			yield return SqlBuilder.replace(param.TableName, param.serialize().ToArray());
		}

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data) {
			yield return SqlBuilder.delete("drop_discharge_group", new Column("id", data["id"].ToString(), Column.ConditionType.Eq));
		}
	}
}
