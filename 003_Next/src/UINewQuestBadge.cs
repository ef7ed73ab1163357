/*
 * Shows the badge when any quest in the configured categories is new, asking QuestUpdater if it
 * exists, else requesting the quest state list.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace Next {
	public class UINewQuestBadge : MyMonoBehaviour, Network.IGetQuestStateListListner {

		#region Field & Property

		[SerializeField]
		protected GameObject badge;
		[SerializeField]
		protected Constant.Quest.Category[] categories;

		#endregion

		#region イベント
		private void Start() {
			if(QuestUpdater.Instance != null){
				QuestUpdater.Instance.Setup(() => {
					foreach(var c in categories){
						if(QuestUpdater.Instance.IsExistNewQuest(c)){
							// Only switches the badge on; it is never turned off on this path.
							badge.SetActive(true);
							break;
						}
					}
				}, () => {
				});
			}else{
				Network.RequestHelper.GetQuestStateList(this);
			}
		}
		#endregion

		#region 

		public void OnGetQuestStateList(List<Model.QuestState> list) {
			// Active only if some quest has a listed category and IsNew equal to 1.
			badge.SetActive(list.Where(x => categories.Contains((Constant.Quest.Category)x.Category)).Where(x => x.IsNew == 1).Count() > 0);
		}
		#endregion
	}
}
