/*
 * Creates battle balloon text views from BattleViewData's parameter list and fills in each
 * balloon's illustration id. Start requests the parsed character list, and a coroutine waits until
 * the listener callback stores it. UpdateObserveViewData creates views only for entries added
 * since its last run. AddInstantView looks up the character, instantiates a drawer and enables it
 * when it is the only drawer held.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Next;
using Network;
using Model.Master;
using Bellero;

namespace Next
{
	/// <summary>吹き出しテキスト: 紐づくキャラクターのマスターデータを持つ</summary>
	public class CharacterBalloonTextCreator :
		InstantBattleViewCreator<CharacterBalloonTextCreator, BalloonTextParameter>, IGetParsedCharacterFormListListener
	{
		private bool isReceivedUnitList = false;
		private List<ParsedCharacterForm> listUnit;

		private void Awake()
		{
			// The singleton is set in Awake so other components can reach it before any Start
			// runs.
			Instance = this;
		}

        private void Start ()
        {
			StartCoroutine(LoadCharacterBalloonTextMaster());
        }

		/// <summary>入った順に追加</summary>
		protected override void UpdateObserveViewData()
		{
			var paramList = BattleViewData.Instance.BalloonTextParamList;
			// lastRegistNodeNum counts parameters already turned into views; for example, 3
			// registered and a list of 5 creates the entries at indexes 3 and 4, leaving the
			// counter at 5.
			if (paramList.Count == this.lastRegistNodeNum)
			{
				return;
			}

			int count = 0;

			foreach (var param in paramList)
			{
				if (count >= this.lastRegistNodeNum)
				{
					this.CreateInstantView(param);
					++this.lastRegistNodeNum;
				}

				++count;
			}
		}

		protected override void AddInstantView(BalloonTextParameter Param)
		{
			// listUnit is filled only after the master list response arrives, so a balloon with a
			// character id before then finds no character.
			if (Param.CharacterId != 0)
			{
				ParsedCharacterForm unit = this.listUnit == null ? null : this.listUnit.Find((node) => node.Id == Param.CharacterId);
				Param.ImageIconId = unit == null ? string.Empty : unit.IconImageId;
			}

			GameObject go = InstantiateAsChild(this.transform);
			var drawer = go.RequireComponent<BalloonTextDrawer>();

			InitializeInstantView(drawer, Param);

			// 一つ目のバルーンは即表示
			if (this.listDrawer.Count == 1)
			{
				drawer.Enable();
			}
		}

		private IEnumerator LoadCharacterBalloonTextMaster()
		{
			RequestHelper.GetParsedCharacterFormList(this, null);
			// The coroutine only waits; it ends on the frame after the callback sets the flag.
			while (!this.isReceivedUnitList) {
				yield return null;
			}
		}

		public void OnGetParsedCharacterFormList(List<ParsedCharacterForm> list)
		{
			this.isReceivedUnitList = true;
			this.listUnit = list;
		}
	}
}
