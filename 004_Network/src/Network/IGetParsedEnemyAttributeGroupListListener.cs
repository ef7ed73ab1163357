/*
 * Callback contract that receives a list of parsed enemy attribute group records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedEnemyAttributeGroupListListener {
		void OnGetParsedEnemyAttributeGroupList(List<ParsedEnemyAttributeGroup> list);
	}
}
