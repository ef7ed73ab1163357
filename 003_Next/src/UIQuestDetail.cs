using System.Collections.Generic;
using Model.Master;
using UnityEngine;

namespace Next
{
	/// <summary>The detail of a quest before it starts; it shows the strength of the chosen party.</summary>
	public class UIQuestDetail : MonoBehaviour
	{
		/// <summary>
		/// A party's HP, attack and defence ([0], [1], [2]): its members' stats with those of the
		/// equipment they wear (weapon, head, top, bottom, back), plus those of an assistant's form
		/// at the rate SUPPORT_MEMBER_PARAMETER_RATE.
		/// </summary>
		public static int[] GetTotalPower(Model.User.Party party, List<Model.User.CharacterForm> userForms, List<Model.User.Equipment> userEquipments,
			Model.User.CharacterForm assistantForm, List<ParsedCharacter> characterMaster, List<ParsedCharacterForm> characterFormMaster,
			List<ParsedEquipment> equipmentMaster, List<ParsedEquipmentOption> equipmentOptionMaster)
		{
			var total = new long[3];
			foreach (var member in party.CharacterList)
			{
				var form = userForms.Find(x => x.Id == member.userCharacterFormId);
				if (form != null)
				{
					Add(total, form, userEquipments, 1d);
				}
			}
			if (assistantForm != null)
			{
				Add(total, assistantForm, userEquipments, Tables.ConstantProperty.Instance.GetDouble("SUPPORT_MEMBER_PARAMETER_RATE"));
			}
			return new int[] { (int)total[0], (int)total[1], (int)total[2] };
		}

		private static void Add(long[] total, Model.User.CharacterForm form, List<Model.User.Equipment> userEquipments, double rate)
		{
			long hp = form.Hp, atk = form.Atk, def = form.Def;
			foreach (var equipmentId in new[] { form.WeaponId, form.HeadArmorId, form.TopArmorId, form.BottomArmorId, form.BackArmorId })
			{
				var equipment = userEquipments.Find(x => x.Id == equipmentId);
				if (equipment != null)
				{
					hp += equipment.Hp;
					atk += equipment.Atk;
					def += equipment.Def;
				}
			}
			total[0] += (long)(hp * rate);
			total[1] += (long)(atk * rate);
			total[2] += (long)(def * rate);
		}
	}
}
