using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RealtimeCommunication.MessageModels;

namespace RealtimeCommunication.Town
{
	/// <summary>
	/// One town user's appearance as the town client keeps it. Each property bears the name of a
	/// UserDataForTown field and starts at that field's wire default (-1 or ""), which the wire
	/// reads as "not sent".
	/// </summary>
	public class TownUserData
	{
		public long Rank { get; set; } = -1L;
		public long TitleId { get; set; } = -1L;
		public long WeaponId { get; set; } = -1L;
		public long TopArmorId { get; set; } = -1L;
		public long BottomArmorId { get; set; } = -1L;
		public long HeadArmorId { get; set; } = -1L;
		public long BackArmorId { get; set; } = -1L;
		public long CharacterFormId { get; set; } = -1L;
		public long BackArmorLocatePoint { get; set; } = -1L;
		public long HeadArmorLocatePoint { get; set; } = -1L;
		public long HeadArmorVisibleTop { get; set; } = -1L;
		public long SituationNumber { get; set; } = -1L;
		public string Name { get; set; } = "";
		public long BaseType { get; set; } = -1L;
		public long BodySize { get; set; } = -1L;
		public long BustSize { get; set; } = -1L;
		public long HairColor { get; set; } = -1L;
		public long SkinColor { get; set; } = -1L;
		public long EyeColor { get; set; } = -1L;
		public long PatternColor { get; set; } = -1L;
		public long HairId { get; set; } = -1L;
		public long FaceId { get; set; } = -1L;
		public long PatternTextureId { get; set; } = -1L;
		public string FriendId { get; set; } = "";

		/// <summary>
		/// Each property of this class with the UserDataForTown property of the same name.
		/// </summary>
		internal static readonly KeyValuePair<PropertyInfo, PropertyInfo>[] Fields = typeof(TownUserData).GetProperties()
			.Select(Property => new KeyValuePair<PropertyInfo, PropertyInfo>(Property, typeof(UserDataForTown).GetProperty(Property.Name)))
			.ToArray();

		private static readonly UserDataForTown notSent = new UserDataForTown();

		/// <summary>
		/// Copies every field of Message.
		/// </summary>
		public TownUserData Set(UserDataForTown Message)
		{
			foreach (var field in Fields)
			{
				field.Key.SetValue(this, field.Value.GetValue(Message));
			}
			return this;
		}

		/// <summary>
		/// Takes the fields Message carries, those not at their wire default, and records each one
		/// that changes in UpdateData under its name.
		/// </summary>
		public TownUserData Merge(UserDataForTown Message, Dictionary<string, object> UpdateData)
		{
			foreach (var field in Fields)
			{
				var value = field.Value.GetValue(Message);
				if (Equals(value, field.Value.GetValue(notSent)) || Equals(value, field.Key.GetValue(this)))
				{
					continue;
				}
				field.Key.SetValue(this, value);
				UpdateData[field.Key.Name] = value;
			}
			return this;
		}

		/// <summary>
		/// Takes each field of UserData that differs from this one, and writes it into Message and
		/// UpdateData as well, so that Message carries only the changes.
		/// </summary>
		public void Update(TownUserData UserData, UserDataForTown Message, Dictionary<string, object> UpdateData)
		{
			foreach (var field in Fields)
			{
				var value = field.Key.GetValue(UserData);
				if (Equals(value, field.Key.GetValue(this)))
				{
					continue;
				}
				field.Key.SetValue(this, value);
				field.Value.SetValue(Message, value);
				UpdateData[field.Key.Name] = value;
			}
		}
	}
}
