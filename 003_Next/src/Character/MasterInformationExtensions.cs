using System.Collections.Generic;
using Bellero;
using Model.Master;
using Network;

namespace Next.Character
{
	/// <summary>
	/// Reading the master rows that make up a character model.
	/// </summary>
	public static class MasterInformationExtensions
	{
		public static Promise<List<ParsedCharacterForm>> FetchParsedCharacterForm(List<long> idList)
		{
			return Promisify.Fetch<ParsedCharacterForm>(onGot => RequestHelper.GetParsedCharacterFormListVer2(new RequestHelper.Listeners.CharacterForm(onGot), idList));
		}

		/// <summary>A master id column held as text (e.g. SubModelId); text that is no number gives 0.</summary>
		public static int ToInteger(this string value)
		{
			int result;
			int.TryParse(value, out result);
			return result;
		}

		public static int ToInteger(this long value)
		{
			return (int)value;
		}

		/// <summary>
		/// The parts an equipment hides: a head armour whose HeadVisible is 0 covers the hair.
		/// </summary>
		public static uint GetEquipmentHideFlags(this ParsedEquipment equipment)
		{
			var hidesHair = equipment.Category == (long)Constant.EquipmentCategory.HeadArmor && equipment.HeadVisible == 0;
			return hidesHair ? (uint)Constant.Character.EquipmentHideFlags.Hair : 0u;
		}

		public static uint GetEquipmentHideFlags(this IEnumerable<ParsedEquipment> equipments)
		{
			uint flags = 0;
			foreach (var equipment in equipments)
			{
				flags |= equipment.GetEquipmentHideFlags();
			}
			return flags;
		}
	}
}
