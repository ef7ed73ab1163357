/*
 * Hides the button at startup, fetches the constant property list, and shows it only when the
 * category 8 entry "POPULARITY_RANKING_DISPLAY_BUTTON" parses to 1. A tap opens the ranking web
 * page, and further taps are ignored until the window's close callback clears the flag.
 */
using System.Linq;
using Network;
using UnityEngine;
using Model.Master;
using Bellero;

namespace Next
{
	public class HomeRankingButton : MonoBehaviour
	{
		private bool openWindowFlag;
		
		
		private void Awake()
		{
			openWindowFlag = false;
			this.gameObject.SetActive(false);

			Promisify.Fetch<ParsedConstantProperty>(onGot => {
					RequestHelper.GetParsedConstantPropertyListVer2(
						new RequestHelper.Listeners.ConstantProperty(onGot), null
						);
				})
				.Then(cplist => {
					// Skips the update if this component was destroyed before the fetch finished.
					if(this != null)
					{
						var data = cplist.Where(e => e.Category == 8)
							.FirstOrDefault(e => e.Name == "POPULARITY_RANKING_DISPLAY_BUTTON");
						
						if(int.Parse(data.Value) == 1)
						{
							this.gameObject.SetActive(true);
						}
					}
					
					return cplist;
				});
		}
		
		//ランキング
		public void OnRankingOpenButton()
		{
			if (this.openWindowFlag)
			{
				return;
			}
			this.openWindowFlag = true;
			UIWebViewWindow.Instance.Open("/web/popularity_ranking_list.php",onClose);
		}
		
		public void onClose()
		{
			this.openWindowFlag = false;
		}
	}
}
