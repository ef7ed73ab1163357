/*
 * Keeps the information list and decides when HomeEnter loads. The first ShowInformation of the
 * run launches any preloaded information; in every other case it calls HomeEnter.Load instead.
 * Show requests a fresh list, which the callback stores in the static field, and closing the
 * information screen triggers HomeEnter.Load.
 */
using System.Collections.Generic;
using UnityEngine;
using Network;
using Model.Master;

namespace Next
{
	public class HomeInformation : MonoBehaviour,
		IGetParsedInformationListListener
	{
		[SerializeField] private GameObject whatsNewObject = default(GameObject);
		[SerializeField] private GameObject badgeIconObject = default(GameObject);
		[SerializeField] private HomeEnter homeEnter = default(HomeEnter);
		
		/// <summary>
		/// Static, so the list is shared by every instance and survives a reload of the scene.
		/// </summary>
		private static List<ParsedInformation> infoList;

		/// <summary>
		/// Static, so the preload path is tried only on the first ShowInformation call of the whole
		/// run.
		/// </summary>
		static bool firstFlag = true;

		void Awake()
		{
			whatsNewObject.SetActive(true);
		}

		public void ShowInformation ()
		{
				bool preLoadInf = false;
			if (firstFlag) {
				firstFlag = false;
				infoList = HomeCharacterModelPreLoader.GetPreLoadInformation ();
				
				if (infoList != null && infoList.Count > 0) {
						InformationUtility.LunchInformation (infoList);
					preLoadInf = true;
				}
			}
				
			if (!preLoadInf) {
				homeEnter.Load();
			}

			// Disables this component once it has decided whether to launch information or load.
			this.enabled = false;
		}

		public void Show()
		{
			if (UniqueComponent<gv>.Instance == null) {
				return;
			}

			RequestHelper.GetParsedInformationListVer2(listener: this, idList: null);
		}

		public void OnGetParsedInformationList(List<ParsedInformation> list)
		{
			// The new list replaces the old one, and then the old list object is emptied, so any
			// code still holding it will see no items.
			List<ParsedInformation> tempList = infoList;
			infoList = list;

			if (tempList != null) {
				tempList.Clear ();
				tempList = null;
			}
		}

		public void OpenInformationButton()
		{
			// Does nothing until some list has been stored, whether preloaded or fetched.
			if (infoList != null) {
				InformationUtility .OpenInformationTop (closeInformationButton);
			}
		}

		void closeInformationButton()
		{
			homeEnter.Load();
		}
	}
}
