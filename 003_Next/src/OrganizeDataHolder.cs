/*
 * Keeps static state shared across scenes for the party-organization screens: scroll and page
 * positions, the selected unit, equipment and party backups, tutorial flags and display formats.
 * The current-party properties translate between a list index and the party Id stored in the first
 * user parameter entry. SaveCurPartyToTmp and LoadCurPartyToTmp bracket a temporary party change
 * using that index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

namespace Next
{
	public class OrganizeDataHolder : MonoBehaviour {
	
		/// <summary>
		/// シーン間の共通化したインスタンス
		/// </summary>
		public static OrganizeDataHolder Instance = null;

		// シーン間データ
		public static	List<long>						PreviousOwnerUserIdList = new List<long>();
		

		public static float				posScroll = -1;

		public static int[]				nowPage = new int[3];

		public static bool	bInTutorial = false;	// チュートリアル中かどうか。

		private static int				curmember;	// メンバーカスタマイズを行ったときの保存用

		public static int				tmpCurParty = -1;	// 防衛パーティ選択時に防衛設定前のパーティを保持するため、等scene間データ

		/// <summary>
		/// Returns the list index of the party whose Id matches the stored party Id, or 0 if none
		/// does. Setting writes the Id of the party at that index, so the index must be in range.
		/// </summary>
		public static int curParty
		{
			get{
				int i=0;
				foreach( var p in UniqueComponent<gv>.Instance.UserData.PartyList )
				{
					if( p.Id == UniqueComponent<gv>.Instance.UserData.ParameterList[0].UserPartyId ) 
					{
						return i;
					}
					i++;
				}
				return 0;
			}
			set{
				UniqueComponent<gv>.Instance.UserData.ParameterList[0].UserPartyId = UniqueComponent<gv>.Instance.UserData.PartyList[value].Id;
			}
		}
		/// <summary>
		/// Works like curParty but checks only the first five parties, so a match at index 5 or
		/// beyond yields 0. Reading needs at least five parties in the list.
		/// </summary>
		public static int curOffenceParty
		{
			get{
				int i=0;
				for( int no=0; no<5; no++ )
				{
					Model.User.Party p = UniqueComponent<gv>.Instance.UserData.PartyList[no];
					if( p.Id == UniqueComponent<gv>.Instance.UserData.ParameterList[0].UserPartyId ) 
					{
						return i;
					}
					i++;
				}
				return 0;
			}
			set{
				UniqueComponent<gv>.Instance.UserData.ParameterList[0].UserPartyId = UniqueComponent<gv>.Instance.UserData.PartyList[value].Id;
			}
		}

		/// <summary>
		/// In the PlayerUnitCustomize scene this returns the slot index of the player's own
		/// character in the current party. In other scenes, or when that character is not found, it
		/// returns the value last set.
		/// </summary>
		public static int curMember 
		{
			get
			{
				bool badv = ( SceneManager.GetActiveScene().name == "PlayerUnitCustomize" );
				
				if( badv )
				{
					int i=0;
					foreach( var ch in UniqueComponent<gv>.Instance.UserData.PartyList[curParty].CharacterList )
					{
						if(ch.userCharacterFormId == UniqueComponent<gv>.Instance.UserData.PlayerList[0].UserCharacterFormId)
						{
							return i; 
						}
						i++;
					}
				}
				return curmember;
			}
			protected set	{ curmember = value; }
		}
	
		public static bool 				bCostume { get; protected set; }

		protected static bool 			bSupporter { get; set; }

		public static OrganizeManager.UnitInfo		unitInfo { get; protected set; }

		public static OrganizeManager.UnitInfo		prevUnitInfo { get; protected set; }

		public static long				detailLevel { get; set; }						//	サポート時のキャラレベルに応じた数値をストアまたは取得する

		public static OrganizeManager.EquipInfo		equipInfo { get; protected set; }

		public static Dictionary<string, OrganizeManager.UnitInfo>	buUnitInfo = null;

		public static Dictionary<string, OrganizeManager.EquipInfo>	buEquipInfo = null;

		public static Dictionary<string, OrganizeManager.PartyInfo>	buPartyInfo = null;

		public static bool				bLastViewed = false;

		public float					SupportMemberParameterRate;

		public static string RecentlySceneName = null;

		public static string RecentlySceneNameEx = null;

		public static string dbgline;

		public static int laptime = 0;
		public static void SaveCurPartyToTmp()
		{
			// Only the first save counts until LoadCurPartyToTmp restores it and resets
			// tmpCurParty to -1.
			if( tmpCurParty < 0 ) tmpCurParty = curParty;
		}
		public static void LoadCurPartyToTmp()
		{
			if( tmpCurParty >= 0 ) 
			{
				curParty = tmpCurParty;
				tmpCurParty = -1;
			}
		}

		public static string GreenColor = "[2E8B65]";
		public static string RedColor = "[A52507]";
		public static string DateFormat = "yyyy/MM/dd HH:mm:ss";
		/// <summary>
		/// Returns a colour prefix followed by the absolute difference. Old 120 and new 100 give
		/// RedColor + "20"; equal values give GreenColor + "0".
		/// </summary>
		public static string DifferenceParamText( long oldpara, long newpara )
		{
			if( oldpara <= newpara )
				return GreenColor + (newpara-oldpara).ToString();
			else
				return RedColor + (oldpara-newpara).ToString();
		}
		
		// 装備変化時にパラメータ差分を記号付き
		public static string DifferenceParamSign( long oldpara, long newpara )
		{
			if( oldpara <= newpara )
				return GreenColor + "+";
			else
				return RedColor + "-";
		}

		protected static int prevPartyNo = 0;

		public static bool _IsStartedPartyOrganizationTutorial = false; 
		public static bool _IsStartedCharaTopTutorial = false; 

		public static bool bSoulCard = false; // ソウルカードセレクト中?
	}
}
