/*
 * Holds one account's data and moves it between two shapes: the nested form that createUser reads,
 * where every list key holds parsed lists of dictionaries, and a flat row of text columns for the
 * "user" table, which setSchema declares, serialize and createTable write and deserialize reads
 * back. Every nested record type except Constants has a lenient dictionary constructor that
 * converts values with Convert, plus a strict deserialize and createTable pair that reads and
 * writes the same keys with each long as a decimal string. User encodes each list of records as
 * one JSON array string through MiniJSON and parses it back the same way, so the schema, both
 * writers, deserialize and createUser must all name the same keys. A new User has null lists until
 * createUser or deserialize fills them, and serialize or createTable called before that throws at
 * the first null list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using ModelsUtil;
using UnityLibs;

namespace Model
{
	/// <summary>
	/// Carries the account's scalar fields and one list per nested record kind. Its overrides of
	/// TableName, setSchema, serialize and deserialize are how it hooks into ModelBase. The records
	/// nested here are reached as User.Parameter, User.Gift and so on, while Party holds a further
	/// nested Character type of its own.
	/// </summary>
	public class User:ModelBase
	{
		
		/// <summary>
		/// Creates an empty User: scalars keep their defaults, 0 or null, and every list except
		/// ArenaHideList is null. Fill the lists through deserialize or by assignment, or use
		/// createUser instead, before calling serialize or createTable, which loop over them
		/// without null checks.
		/// </summary>
		public User ()
		{
		}

		/// <summary>
		/// First of the nested record classes and the template the others follow: a parameterless
		/// constructor for the strict load path, a dictionary constructor for the lenient path, a
		/// deserialize that reads the string-only shape, and a createTable that writes it. Its
		/// thirteen properties map one to one onto snake_case keys, for example PartyCost to
		/// party_cost.
		/// </summary>
		public class Parameter{ 
			/// <summary>
			/// User.deserialize builds instances this way and calls deserialize on them right
			/// after, so until then longs are 0 and strings null.
			/// </summary>
			public Parameter () {
			}

				/// <summary>
				/// Each value passes through Convert, so a JSON number that arrives as long or
				/// double and a numeric string all end up as a long, while a null gives 0 and, for
				/// text, an empty string. Doubles round to nearest with ties to even: 2.5 becomes 2
				/// and 3.5 becomes 4. Text that is not an integer, such as "abc", throws
				/// FormatException and aborts the whole constructor.
				/// </summary>
				public Parameter (IDictionary<string,object> data) { 
						Rank = Convert.ToInt64 (data.TryGetValue ("rank"));
						Exp = Convert.ToInt64 (data.TryGetValue ("exp"));
						Wp = Convert.ToInt64 (data.TryGetValue ("wp"));
						// Date values are kept as whatever text arrives; nothing in this class
						// parses, validates or compares them.
						WpUpdateDate = Convert.ToString (data.TryGetValue ("wp_update_date"));
						Dp = Convert.ToInt64 (data.TryGetValue ("dp"));
						DpUpdateDate = Convert.ToString (data.TryGetValue ("dp_update_date"));
						PartyCost = Convert.ToInt64 (data.TryGetValue ("party_cost"));
						EquipmentCost = Convert.ToInt64 (data.TryGetValue ("equipment_cost"));
						FriendCount = Convert.ToInt64 (data.TryGetValue ("friend_count"));
						FriendApplyCount = Convert.ToInt64 (data.TryGetValue ("friend_apply_count"));
						FavoriteCharacterId = Convert.ToInt64 (data.TryGetValue ("favorite_character_id"));
						TitleId = Convert.ToInt64 (data.TryGetValue ("title_id"));
						UserPartyId = Convert.ToInt64 (data.TryGetValue ("user_party_id"));
		}

					public long Rank { get; set; }
					public long Exp { get; set; }
					public long Wp { get; set; }
					public string WpUpdateDate { get; set; }
					public long Dp { get; set; }
					public string DpUpdateDate { get; set; }
					public long PartyCost { get; set; }
					public long EquipmentCost { get; set; }
					public long FriendCount { get; set; }
					public long FriendApplyCount { get; set; }
					public long FavoriteCharacterId { get; set; }
					public long TitleId { get; set; }
					public long UserPartyId { get; set; }
		/// <summary>
		/// Expects the string-only shape createTable writes. Each numeric key must hold a string: a
		/// boxed long fails the cast with InvalidCastException, and long.Parse throws on null, on
		/// non-digits and on values past the long range. A throw part-way leaves the properties
		/// already assigned changed and the rest as they were.
		/// </summary>
		public void deserialize (IDictionary<string,object> param) {
			Rank = long.Parse((string)param ["rank"]);
			Exp = long.Parse((string)param ["exp"]);
			Wp = long.Parse((string)param ["wp"]);
			// Text keys are only cast, so a stored null stays null here, whereas the dictionary
			// constructor would have turned the same null into an empty string.
			WpUpdateDate = (string)param ["wp_update_date"];
			Dp = long.Parse((string)param ["dp"]);
			DpUpdateDate = (string)param ["dp_update_date"];
			PartyCost = long.Parse((string)param ["party_cost"]);
			EquipmentCost = long.Parse((string)param ["equipment_cost"]);
			FriendCount = long.Parse((string)param ["friend_count"]);
			FriendApplyCount = long.Parse((string)param ["friend_apply_count"]);
			FavoriteCharacterId = long.Parse((string)param ["favorite_character_id"]);
			TitleId = long.Parse((string)param ["title_id"]);
			UserPartyId = long.Parse((string)param ["user_party_id"]);
		}

		/// <summary>
		/// Each long is written with ToString, so Rank 12 becomes "12", the form deserialize parses
		/// back; text goes in unchanged, null included. The keys are the same thirteen the other
		/// two conversion paths use, and Add throws ArgumentException if a key were listed twice.
		/// </summary>
		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("rank",Rank.ToString ());
			data.Add ("exp",Exp.ToString ());
			data.Add ("wp",Wp.ToString ());
			data.Add ("wp_update_date",WpUpdateDate);
			data.Add ("dp",Dp.ToString ());
			data.Add ("dp_update_date",DpUpdateDate);
			data.Add ("party_cost",PartyCost.ToString ());
			data.Add ("equipment_cost",EquipmentCost.ToString ());
			data.Add ("friend_count",FriendCount.ToString ());
			data.Add ("friend_apply_count",FriendApplyCount.ToString ());
			data.Add ("favorite_character_id",FavoriteCharacterId.ToString ());
			data.Add ("title_id",TitleId.ToString ());
			data.Add ("user_party_id",UserPartyId.ToString ());
			return data;
		}
		}

		/// <summary>
		/// Same pattern as Parameter for the "player" list, with fifteen properties of which
		/// DisplayPattern is the only text; the rest, including the weapon id and the four armor
		/// ids, are longs.
		/// </summary>
		public class Player{ 
			public Player () {
			}

				/// <summary>
				/// If TryGetValue hands back null for a key, that property becomes 0, so after this
				/// constructor an absent id and an id of 0 look the same to later code.
				/// </summary>
				public Player (IDictionary<string,object> data) { 
						Gender = Convert.ToInt64 (data.TryGetValue ("gender"));
						FaceId = Convert.ToInt64 (data.TryGetValue ("face_id"));
						HairId = Convert.ToInt64 (data.TryGetValue ("hair_id"));
						HairColorId = Convert.ToInt64 (data.TryGetValue ("hair_color_id"));
						EyeColorId = Convert.ToInt64 (data.TryGetValue ("eye_color_id"));
						Rarity = Convert.ToInt64 (data.TryGetValue ("rarity"));
						UserFittingId = Convert.ToInt64 (data.TryGetValue ("user_fitting_id"));
						UserCharacterFormId = Convert.ToInt64 (data.TryGetValue ("user_character_form_id"));
						WeaponId = Convert.ToInt64 (data.TryGetValue ("weapon_id"));
						TopArmorId = Convert.ToInt64 (data.TryGetValue ("top_armor_id"));
						BottomArmorId = Convert.ToInt64 (data.TryGetValue ("bottom_armor_id"));
						HeadArmorId = Convert.ToInt64 (data.TryGetValue ("head_armor_id"));
						BackArmorId = Convert.ToInt64 (data.TryGetValue ("back_armor_id"));
						// Read as text here, as in PlayerModel and CharacterForm; a numeric JSON
						// value would become its digits, so 3 becomes "3", and it stays text from
						// then on.
						DisplayPattern = Convert.ToString (data.TryGetValue ("display_pattern"));
						UserPlayerCharacterModelId = Convert.ToInt64 (data.TryGetValue ("user_player_character_model_id"));
		}

					public long Gender { get; set; }
					public long FaceId { get; set; }
					public long HairId { get; set; }
					public long HairColorId { get; set; }
					public long EyeColorId { get; set; }
					public long Rarity { get; set; }
					public long UserFittingId { get; set; }
					public long UserCharacterFormId { get; set; }
					public long WeaponId { get; set; }
					public long TopArmorId { get; set; }
					public long BottomArmorId { get; set; }
					public long HeadArmorId { get; set; }
					public long BackArmorId { get; set; }
					public string DisplayPattern { get; set; }
					public long UserPlayerCharacterModelId { get; set; }
		/// <summary>
		/// Fifteen strict reads in declaration order; display_pattern is the only key here that may
		/// hold null without throwing.
		/// </summary>
		public void deserialize (IDictionary<string,object> param) {
			Gender = long.Parse((string)param ["gender"]);
			FaceId = long.Parse((string)param ["face_id"]);
			HairId = long.Parse((string)param ["hair_id"]);
			HairColorId = long.Parse((string)param ["hair_color_id"]);
			EyeColorId = long.Parse((string)param ["eye_color_id"]);
			Rarity = long.Parse((string)param ["rarity"]);
			UserFittingId = long.Parse((string)param ["user_fitting_id"]);
			UserCharacterFormId = long.Parse((string)param ["user_character_form_id"]);
			WeaponId = long.Parse((string)param ["weapon_id"]);
			TopArmorId = long.Parse((string)param ["top_armor_id"]);
			BottomArmorId = long.Parse((string)param ["bottom_armor_id"]);
			HeadArmorId = long.Parse((string)param ["head_armor_id"]);
			BackArmorId = long.Parse((string)param ["back_armor_id"]);
			DisplayPattern = (string)param ["display_pattern"];
			UserPlayerCharacterModelId = long.Parse((string)param ["user_player_character_model_id"]);
		}

		/// <summary>
		/// Output keys mirror the dictionary constructor and deserialize exactly; renaming a key in
		/// only one of the three breaks the round trip for that field.
		/// </summary>
		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("gender",Gender.ToString ());
			data.Add ("face_id",FaceId.ToString ());
			data.Add ("hair_id",HairId.ToString ());
			data.Add ("hair_color_id",HairColorId.ToString ());
			data.Add ("eye_color_id",EyeColorId.ToString ());
			data.Add ("rarity",Rarity.ToString ());
			data.Add ("user_fitting_id",UserFittingId.ToString ());
			data.Add ("user_character_form_id",UserCharacterFormId.ToString ());
			data.Add ("weapon_id",WeaponId.ToString ());
			data.Add ("top_armor_id",TopArmorId.ToString ());
			data.Add ("bottom_armor_id",BottomArmorId.ToString ());
			data.Add ("head_armor_id",HeadArmorId.ToString ());
			data.Add ("back_armor_id",BackArmorId.ToString ());
			data.Add ("display_pattern",DisplayPattern);
			data.Add ("user_player_character_model_id",UserPlayerCharacterModelId.ToString ());
			return data;
		}
		}

		/// <summary>
		/// Eighteen fields for the "player_model" list. It repeats the weapon_id, top_armor_id,
		/// bottom_armor_id, head_armor_id, back_armor_id and display_pattern keys found in Player
		/// and CharacterForm, but the classes share no code, so a change to one of those keys has
		/// to be made in each class separately.
		/// </summary>
		public class PlayerModel{ 
			public PlayerModel () {
			}

				/// <summary>
				/// The four color keys here (hair_color, skin_color, eye_color, pattern_color)
				/// differ from Player's hair_color_id and eye_color_id, and no code here copies
				/// values between the two classes. A value sent as the string "3" converts just
				/// like the number 3.
				/// </summary>
				public PlayerModel (IDictionary<string,object> data) { 
						Id = Convert.ToInt64 (data.TryGetValue ("id"));
						BaseType = Convert.ToInt64 (data.TryGetValue ("base_type"));
						CharacterFormId = Convert.ToInt64 (data.TryGetValue ("character_form_id"));
						BodySize = Convert.ToInt64 (data.TryGetValue ("body_size"));
						BustSize = Convert.ToInt64 (data.TryGetValue ("bust_size"));
						HairColor = Convert.ToInt64 (data.TryGetValue ("hair_color"));
						SkinColor = Convert.ToInt64 (data.TryGetValue ("skin_color"));
						EyeColor = Convert.ToInt64 (data.TryGetValue ("eye_color"));
						PatternColor = Convert.ToInt64 (data.TryGetValue ("pattern_color"));
						HairModelId = Convert.ToInt64 (data.TryGetValue ("hair_model_id"));
						FaceModelId = Convert.ToInt64 (data.TryGetValue ("face_model_id"));
						PatternTextureId = Convert.ToInt64 (data.TryGetValue ("pattern_texture_id"));
						WeaponId = Convert.ToInt64 (data.TryGetValue ("weapon_id"));
						TopArmorId = Convert.ToInt64 (data.TryGetValue ("top_armor_id"));
						BottomArmorId = Convert.ToInt64 (data.TryGetValue ("bottom_armor_id"));
						HeadArmorId = Convert.ToInt64 (data.TryGetValue ("head_armor_id"));
						BackArmorId = Convert.ToInt64 (data.TryGetValue ("back_armor_id"));
						DisplayPattern = Convert.ToString (data.TryGetValue ("display_pattern"));
		}

					public long Id { get; set; }
					public long BaseType { get; set; }
					public long CharacterFormId { get; set; }
					public long BodySize { get; set; }
					public long BustSize { get; set; }
					public long HairColor { get; set; }
					public long SkinColor { get; set; }
					public long EyeColor { get; set; }
					public long PatternColor { get; set; }
					public long HairModelId { get; set; }
					public long FaceModelId { get; set; }
					public long PatternTextureId { get; set; }
					public long WeaponId { get; set; }
					public long TopArmorId { get; set; }
					public long BottomArmorId { get; set; }
					public long HeadArmorId { get; set; }
					public long BackArmorId { get; set; }
					public string DisplayPattern { get; set; }
		/// <summary>
		/// Strict inverse of createTable; an Id of 0 or below loads without complaint, since
		/// nothing here checks that ids are positive.
		/// </summary>
		public void deserialize (IDictionary<string,object> param) {
			Id = long.Parse((string)param ["id"]);
			BaseType = long.Parse((string)param ["base_type"]);
			CharacterFormId = long.Parse((string)param ["character_form_id"]);
			BodySize = long.Parse((string)param ["body_size"]);
			BustSize = long.Parse((string)param ["bust_size"]);
			HairColor = long.Parse((string)param ["hair_color"]);
			SkinColor = long.Parse((string)param ["skin_color"]);
			EyeColor = long.Parse((string)param ["eye_color"]);
			PatternColor = long.Parse((string)param ["pattern_color"]);
			HairModelId = long.Parse((string)param ["hair_model_id"]);
			FaceModelId = long.Parse((string)param ["face_model_id"]);
			PatternTextureId = long.Parse((string)param ["pattern_texture_id"]);
			WeaponId = long.Parse((string)param ["weapon_id"]);
			TopArmorId = long.Parse((string)param ["top_armor_id"]);
			BottomArmorId = long.Parse((string)param ["bottom_armor_id"]);
			HeadArmorId = long.Parse((string)param ["head_armor_id"]);
			BackArmorId = long.Parse((string)param ["back_armor_id"]);
			DisplayPattern = (string)param ["display_pattern"];
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("id",Id.ToString ());
			data.Add ("base_type",BaseType.ToString ());
			data.Add ("character_form_id",CharacterFormId.ToString ());
			data.Add ("body_size",BodySize.ToString ());
			data.Add ("bust_size",BustSize.ToString ());
			data.Add ("hair_color",HairColor.ToString ());
			data.Add ("skin_color",SkinColor.ToString ());
			data.Add ("eye_color",EyeColor.ToString ());
			data.Add ("pattern_color",PatternColor.ToString ());
			data.Add ("hair_model_id",HairModelId.ToString ());
			data.Add ("face_model_id",FaceModelId.ToString ());
			data.Add ("pattern_texture_id",PatternTextureId.ToString ());
			data.Add ("weapon_id",WeaponId.ToString ());
			data.Add ("top_armor_id",TopArmorId.ToString ());
			data.Add ("bottom_armor_id",BottomArmorId.ToString ());
			data.Add ("head_armor_id",HeadArmorId.ToString ());
			data.Add ("back_armor_id",BackArmorId.ToString ());
			data.Add ("display_pattern",DisplayPattern);
			return data;
		}
		}

		/// <summary>
		/// Ten caps for the "max_value" list, all longs. Nothing in this class compares them with
		/// the live counts, such as Parameter.FriendCount against MaxFriendCount; they are only
		/// carried and stored.
		/// </summary>
		public class MaxValue{ 
			public MaxValue () {
			}

				/// <summary>
				/// Because every field is long, a cap such as 5000000000, above the int range,
				/// converts and round-trips without loss.
				/// </summary>
				public MaxValue (IDictionary<string,object> data) { 
						MaxRank = Convert.ToInt64 (data.TryGetValue ("max_rank"));
						MaxWp = Convert.ToInt64 (data.TryGetValue ("max_wp"));
						MaxDp = Convert.ToInt64 (data.TryGetValue ("max_dp"));
						MaxItemCount = Convert.ToInt64 (data.TryGetValue ("max_item_count"));
						MaxEquipmentCount = Convert.ToInt64 (data.TryGetValue ("max_equipment_count"));
						MaxCharacterCount = Convert.ToInt64 (data.TryGetValue ("max_character_count"));
						MaxFriendCount = Convert.ToInt64 (data.TryGetValue ("max_friend_count"));
						MaxFriendApplyCount = Convert.ToInt64 (data.TryGetValue ("max_friend_apply_count"));
						MaxPartyCount = Convert.ToInt64 (data.TryGetValue ("max_party_count"));
						MaxPartyMemberCount = Convert.ToInt64 (data.TryGetValue ("max_party_member_count"));
		}

					public long MaxRank { get; set; }
					public long MaxWp { get; set; }
					public long MaxDp { get; set; }
					public long MaxItemCount { get; set; }
					public long MaxEquipmentCount { get; set; }
					public long MaxCharacterCount { get; set; }
					public long MaxFriendCount { get; set; }
					public long MaxFriendApplyCount { get; set; }
					public long MaxPartyCount { get; set; }
					public long MaxPartyMemberCount { get; set; }
		public void deserialize (IDictionary<string,object> param) {
			MaxRank = long.Parse((string)param ["max_rank"]);
			MaxWp = long.Parse((string)param ["max_wp"]);
			MaxDp = long.Parse((string)param ["max_dp"]);
			MaxItemCount = long.Parse((string)param ["max_item_count"]);
			MaxEquipmentCount = long.Parse((string)param ["max_equipment_count"]);
			MaxCharacterCount = long.Parse((string)param ["max_character_count"]);
			MaxFriendCount = long.Parse((string)param ["max_friend_count"]);
			MaxFriendApplyCount = long.Parse((string)param ["max_friend_apply_count"]);
			MaxPartyCount = long.Parse((string)param ["max_party_count"]);
			MaxPartyMemberCount = long.Parse((string)param ["max_party_member_count"]);
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("max_rank",MaxRank.ToString ());
			data.Add ("max_wp",MaxWp.ToString ());
			data.Add ("max_dp",MaxDp.ToString ());
			data.Add ("max_item_count",MaxItemCount.ToString ());
			data.Add ("max_equipment_count",MaxEquipmentCount.ToString ());
			data.Add ("max_character_count",MaxCharacterCount.ToString ());
			data.Add ("max_friend_count",MaxFriendCount.ToString ());
			data.Add ("max_friend_apply_count",MaxFriendApplyCount.ToString ());
			data.Add ("max_party_count",MaxPartyCount.ToString ());
			data.Add ("max_party_member_count",MaxPartyMemberCount.ToString ());
			return data;
		}
		}

		/// <summary>
		/// Four counters for the "score" list, converted like the other all-numeric records.
		/// </summary>
		public class Score{ 
			public Score () {
			}

				public Score (IDictionary<string,object> data) { 
						MaxComboCount = Convert.ToInt64 (data.TryGetValue ("max_combo_count"));
						MaxDamage = Convert.ToInt64 (data.TryGetValue ("max_damage"));
						EquipmentCount = Convert.ToInt64 (data.TryGetValue ("equipment_count"));
						CharacterCount = Convert.ToInt64 (data.TryGetValue ("character_count"));
		}

					public long MaxComboCount { get; set; }
					public long MaxDamage { get; set; }
					public long EquipmentCount { get; set; }
					public long CharacterCount { get; set; }
		/// <summary>
		/// long.Parse stops at 9223372036854775807; a stored MaxDamage of "9223372036854775808"
		/// throws OverflowException, and since nothing catches it, the whole User.deserialize call
		/// fails with it.
		/// </summary>
		public void deserialize (IDictionary<string,object> param) {
			MaxComboCount = long.Parse((string)param ["max_combo_count"]);
			MaxDamage = long.Parse((string)param ["max_damage"]);
			EquipmentCount = long.Parse((string)param ["equipment_count"]);
			CharacterCount = long.Parse((string)param ["character_count"]);
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("max_combo_count",MaxComboCount.ToString ());
			data.Add ("max_damage",MaxDamage.ToString ());
			data.Add ("equipment_count",EquipmentCount.ToString ());
			data.Add ("character_count",CharacterCount.ToString ());
			return data;
		}
		}

		/// <summary>
		/// Eight fields for the "gift" list: five longs and three texts, Caption, ExpireDate and
		/// InsertDate, which pass through every path unchanged except that a null becomes an empty
		/// string in the dictionary constructor.
		/// </summary>
		public class Gift{ 
			public Gift () {
			}

				public Gift (IDictionary<string,object> data) { 
						Id = Convert.ToInt64 (data.TryGetValue ("id"));
						Type = Convert.ToInt64 (data.TryGetValue ("type"));
						ObjectId = Convert.ToInt64 (data.TryGetValue ("object_id"));
						Count = Convert.ToInt64 (data.TryGetValue ("count"));
						MessageId = Convert.ToInt64 (data.TryGetValue ("message_id"));
						Caption = Convert.ToString (data.TryGetValue ("caption"));
						ExpireDate = Convert.ToString (data.TryGetValue ("expire_date"));
						InsertDate = Convert.ToString (data.TryGetValue ("insert_date"));
		}

					public long Id { get; set; }
					public long Type { get; set; }
					public long ObjectId { get; set; }
					public long Count { get; set; }
					public long MessageId { get; set; }
					public string Caption { get; set; }
					public string ExpireDate { get; set; }
					public string InsertDate { get; set; }
		public void deserialize (IDictionary<string,object> param) {
			Id = long.Parse((string)param ["id"]);
			Type = long.Parse((string)param ["type"]);
			ObjectId = long.Parse((string)param ["object_id"]);
			Count = long.Parse((string)param ["count"]);
			MessageId = long.Parse((string)param ["message_id"]);
			Caption = (string)param ["caption"];
			ExpireDate = (string)param ["expire_date"];
			InsertDate = (string)param ["insert_date"];
		}

		/// <summary>
		/// Caption may contain quotes or other special characters; it stays a plain string here and
		/// is escaped only later, when User.serialize hands the whole gift list to Json.Serialize.
		/// </summary>
		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("id",Id.ToString ());
			data.Add ("type",Type.ToString ());
			data.Add ("object_id",ObjectId.ToString ());
			data.Add ("count",Count.ToString ());
			data.Add ("message_id",MessageId.ToString ());
			data.Add ("caption",Caption);
			data.Add ("expire_date",ExpireDate);
			data.Add ("insert_date",InsertDate);
			return data;
		}
		}

		/// <summary>
		/// Four fields for the "item" list. Count has no range check on any path: long.Parse("-3")
		/// gives -3, and leading or trailing spaces, as in " 3", are accepted.
		/// </summary>
		public class Item{ 
			public Item () {
			}

				public Item (IDictionary<string,object> data) { 
						Id = Convert.ToInt64 (data.TryGetValue ("id"));
						ItemId = Convert.ToInt64 (data.TryGetValue ("item_id"));
						Count = Convert.ToInt64 (data.TryGetValue ("count"));
						ExpireDate = Convert.ToString (data.TryGetValue ("expire_date"));
		}

					public long Id { get; set; }
					public long ItemId { get; set; }
					public long Count { get; set; }
					public string ExpireDate { get; set; }
		public void deserialize (IDictionary<string,object> param) {
			Id = long.Parse((string)param ["id"]);
			ItemId = long.Parse((string)param ["item_id"]);
			Count = long.Parse((string)param ["count"]);
			ExpireDate = (string)param ["expire_date"];
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("id",Id.ToString ());
			data.Add ("item_id",ItemId.ToString ());
			data.Add ("count",Count.ToString ());
			data.Add ("expire_date",ExpireDate);
			return data;
		}
		}

		/// <summary>
		/// Fourteen fields for the "equipment" list. FittingFlg and KeepFlg are longs rather than
		/// bools, so any integer value survives; createTable writes them as "0", "1" and so on.
		/// </summary>
		public class Equipment{ 
			public Equipment () {
			}

				/// <summary>
				/// A JSON true for a flag key converts to 1 and false to 0, since Convert.ToInt64
				/// accepts booleans.
				/// </summary>
				public Equipment (IDictionary<string,object> data) { 
						Id = Convert.ToInt64 (data.TryGetValue ("id"));
						EquipmentId = Convert.ToInt64 (data.TryGetValue ("equipment_id"));
						Exp = Convert.ToInt64 (data.TryGetValue ("exp"));
						Level = Convert.ToInt64 (data.TryGetValue ("level"));
						Hp = Convert.ToInt64 (data.TryGetValue ("hp"));
						Atk = Convert.ToInt64 (data.TryGetValue ("atk"));
						Def = Convert.ToInt64 (data.TryGetValue ("def"));
						Mdef = Convert.ToInt64 (data.TryGetValue ("mdef"));
						Speed = Convert.ToInt64 (data.TryGetValue ("speed"));
						FirstFittingDate = Convert.ToString (data.TryGetValue ("first_fitting_date"));
						FittingFlg = Convert.ToInt64 (data.TryGetValue ("fitting_flg"));
						KeepFlg = Convert.ToInt64 (data.TryGetValue ("keep_flg"));
						OptionLevel = Convert.ToInt64 (data.TryGetValue ("option_level"));
						InsertDate = Convert.ToString (data.TryGetValue ("insert_date"));
		}

					public long Id { get; set; }
					public long EquipmentId { get; set; }
					public long Exp { get; set; }
					public long Level { get; set; }
					public long Hp { get; set; }
					public long Atk { get; set; }
					public long Def { get; set; }
					public long Mdef { get; set; }
					public long Speed { get; set; }
					public string FirstFittingDate { get; set; }
					public long FittingFlg { get; set; }
					public long KeepFlg { get; set; }
					public long OptionLevel { get; set; }
					public string InsertDate { get; set; }
		/// <summary>
		/// A flag stored as "true" does not parse here, because long.Parse takes only digits with
		/// an optional sign; createTable never writes that form.
		/// </summary>
		public void deserialize (IDictionary<string,object> param) {
			Id = long.Parse((string)param ["id"]);
			EquipmentId = long.Parse((string)param ["equipment_id"]);
			Exp = long.Parse((string)param ["exp"]);
			Level = long.Parse((string)param ["level"]);
			Hp = long.Parse((string)param ["hp"]);
			Atk = long.Parse((string)param ["atk"]);
			Def = long.Parse((string)param ["def"]);
			Mdef = long.Parse((string)param ["mdef"]);
			Speed = long.Parse((string)param ["speed"]);
			FirstFittingDate = (string)param ["first_fitting_date"];
			FittingFlg = long.Parse((string)param ["fitting_flg"]);
			KeepFlg = long.Parse((string)param ["keep_flg"]);
			OptionLevel = long.Parse((string)param ["option_level"]);
			InsertDate = (string)param ["insert_date"];
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("id",Id.ToString ());
			data.Add ("equipment_id",EquipmentId.ToString ());
			data.Add ("exp",Exp.ToString ());
			data.Add ("level",Level.ToString ());
			data.Add ("hp",Hp.ToString ());
			data.Add ("atk",Atk.ToString ());
			data.Add ("def",Def.ToString ());
			data.Add ("mdef",Mdef.ToString ());
			data.Add ("speed",Speed.ToString ());
			data.Add ("first_fitting_date",FirstFittingDate);
			data.Add ("fitting_flg",FittingFlg.ToString ());
			data.Add ("keep_flg",KeepFlg.ToString ());
			data.Add ("option_level",OptionLevel.ToString ());
			data.Add ("insert_date",InsertDate);
			return data;
		}
		}

		/// <summary>
		/// Twelve fields for the "drain_tree" list. DrainTreeInfo is an opaque string: unlike
		/// Party's member list, nothing in this class decodes it as JSON.
		/// </summary>
		public class DrainTree{ 
			public DrainTree () {
			}

				/// <summary>
				/// The two paths differ on fractions: a JSON 1.5 here becomes 2 through rounding,
				/// while a stored "1.5" would throw FormatException in deserialize.
				/// </summary>
				public DrainTree (IDictionary<string,object> data) { 
						Id = Convert.ToInt64 (data.TryGetValue ("id"));
						DataDrainId = Convert.ToInt64 (data.TryGetValue ("data_drain_id"));
						DrainPoint = Convert.ToInt64 (data.TryGetValue ("drain_point"));
						Level = Convert.ToInt64 (data.TryGetValue ("level"));
						BuildValue = Convert.ToInt64 (data.TryGetValue ("build_value"));
						DrainTreeInfo = Convert.ToString (data.TryGetValue ("drain_tree_info"));
						Hp = Convert.ToInt64 (data.TryGetValue ("hp"));
						Atk = Convert.ToInt64 (data.TryGetValue ("atk"));
						Def = Convert.ToInt64 (data.TryGetValue ("def"));
						Mdef = Convert.ToInt64 (data.TryGetValue ("mdef"));
						Speed = Convert.ToInt64 (data.TryGetValue ("speed"));
						DataDrainCharge = Convert.ToInt64 (data.TryGetValue ("data_drain_charge"));
		}

					public long Id { get; set; }
					public long DataDrainId { get; set; }
					public long DrainPoint { get; set; }
					public long Level { get; set; }
					public long BuildValue { get; set; }
					public string DrainTreeInfo { get; set; }
					public long Hp { get; set; }
					public long Atk { get; set; }
					public long Def { get; set; }
					public long Mdef { get; set; }
					public long Speed { get; set; }
					public long DataDrainCharge { get; set; }
		public void deserialize (IDictionary<string,object> param) {
			Id = long.Parse((string)param ["id"]);
			DataDrainId = long.Parse((string)param ["data_drain_id"]);
			DrainPoint = long.Parse((string)param ["drain_point"]);
			Level = long.Parse((string)param ["level"]);
			BuildValue = long.Parse((string)param ["build_value"]);
			DrainTreeInfo = (string)param ["drain_tree_info"];
			Hp = long.Parse((string)param ["hp"]);
			Atk = long.Parse((string)param ["atk"]);
			Def = long.Parse((string)param ["def"]);
			Mdef = long.Parse((string)param ["mdef"]);
			Speed = long.Parse((string)param ["speed"]);
			DataDrainCharge = long.Parse((string)param ["data_drain_charge"]);
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("id",Id.ToString ());
			data.Add ("data_drain_id",DataDrainId.ToString ());
			data.Add ("drain_point",DrainPoint.ToString ());
			data.Add ("level",Level.ToString ());
			data.Add ("build_value",BuildValue.ToString ());
			data.Add ("drain_tree_info",DrainTreeInfo);
			data.Add ("hp",Hp.ToString ());
			data.Add ("atk",Atk.ToString ());
			data.Add ("def",Def.ToString ());
			data.Add ("mdef",Mdef.ToString ());
			data.Add ("speed",Speed.ToString ());
			data.Add ("data_drain_charge",DataDrainCharge.ToString ());
			return data;
		}
		}

		/// <summary>
		/// User.Character, the six-field record of the "character" list; it is a different type
		/// from Party.Character, which keeps only a position and a form id.
		/// </summary>
		public class Character{ 
			public Character () {
			}

				/// <summary>
				/// FriendlyLevel and MaxFriendlyLevel are read independently; no code here keeps
				/// one at or below the other.
				/// </summary>
				public Character (IDictionary<string,object> data) { 
						Id = Convert.ToInt64 (data.TryGetValue ("id"));
						CharacterId = Convert.ToInt64 (data.TryGetValue ("character_id"));
						FriendlyLevel = Convert.ToInt64 (data.TryGetValue ("friendly_level"));
						MaxFriendlyLevel = Convert.ToInt64 (data.TryGetValue ("max_friendly_level"));
						FriendlyExp = Convert.ToInt64 (data.TryGetValue ("friendly_exp"));
						UserFittingId = Convert.ToInt64 (data.TryGetValue ("user_fitting_id"));
		}

					public long Id { get; set; }
					public long CharacterId { get; set; }
					public long FriendlyLevel { get; set; }
					public long MaxFriendlyLevel { get; set; }
					public long FriendlyExp { get; set; }
					public long UserFittingId { get; set; }
		public void deserialize (IDictionary<string,object> param) {
			Id = long.Parse((string)param ["id"]);
			CharacterId = long.Parse((string)param ["character_id"]);
			FriendlyLevel = long.Parse((string)param ["friendly_level"]);
			MaxFriendlyLevel = long.Parse((string)param ["max_friendly_level"]);
			FriendlyExp = long.Parse((string)param ["friendly_exp"]);
			UserFittingId = long.Parse((string)param ["user_fitting_id"]);
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("id",Id.ToString ());
			data.Add ("character_id",CharacterId.ToString ());
			data.Add ("friendly_level",FriendlyLevel.ToString ());
			data.Add ("max_friendly_level",MaxFriendlyLevel.ToString ());
			data.Add ("friendly_exp",FriendlyExp.ToString ());
			data.Add ("user_fitting_id",UserFittingId.ToString ());
			return data;
		}
		}

		/// <summary>
		/// Twenty-one fields for the "character_form" list, the widest record here. LimitBreakCount
		/// and OldLimitBreakCount are separate values, and Level is not checked against MaxLevel on
		/// any path.
		/// </summary>
		public class CharacterForm{ 
			public CharacterForm () {
			}

				/// <summary>
				/// The two text fields, display_pattern and insert_date, become empty strings when
				/// null; all nineteen others become 0.
				/// </summary>
				public CharacterForm (IDictionary<string,object> data) { 
						Id = Convert.ToInt64 (data.TryGetValue ("id"));
						UserCharacterId = Convert.ToInt64 (data.TryGetValue ("user_character_id"));
						CharacterFormId = Convert.ToInt64 (data.TryGetValue ("character_form_id"));
						Level = Convert.ToInt64 (data.TryGetValue ("level"));
						MaxLevel = Convert.ToInt64 (data.TryGetValue ("max_level"));
						LimitBreakCount = Convert.ToInt64 (data.TryGetValue ("limit_break_count"));
						OldLimitBreakCount = Convert.ToInt64 (data.TryGetValue ("old_limit_break_count"));
						Exp = Convert.ToInt64 (data.TryGetValue ("exp"));
						Hp = Convert.ToInt64 (data.TryGetValue ("hp"));
						Atk = Convert.ToInt64 (data.TryGetValue ("atk"));
						Def = Convert.ToInt64 (data.TryGetValue ("def"));
						Mdef = Convert.ToInt64 (data.TryGetValue ("mdef"));
						Speed = Convert.ToInt64 (data.TryGetValue ("speed"));
						WeaponId = Convert.ToInt64 (data.TryGetValue ("weapon_id"));
						TopArmorId = Convert.ToInt64 (data.TryGetValue ("top_armor_id"));
						BottomArmorId = Convert.ToInt64 (data.TryGetValue ("bottom_armor_id"));
						HeadArmorId = Convert.ToInt64 (data.TryGetValue ("head_armor_id"));
						BackArmorId = Convert.ToInt64 (data.TryGetValue ("back_armor_id"));
						DisplayPattern = Convert.ToString (data.TryGetValue ("display_pattern"));
						KeepFlg = Convert.ToInt64 (data.TryGetValue ("keep_flg"));
						InsertDate = Convert.ToString (data.TryGetValue ("insert_date"));
		}

					public long Id { get; set; }
					public long UserCharacterId { get; set; }
					public long CharacterFormId { get; set; }
					public long Level { get; set; }
					public long MaxLevel { get; set; }
					public long LimitBreakCount { get; set; }
					public long OldLimitBreakCount { get; set; }
					public long Exp { get; set; }
					public long Hp { get; set; }
					public long Atk { get; set; }
					public long Def { get; set; }
					public long Mdef { get; set; }
					public long Speed { get; set; }
					public long WeaponId { get; set; }
					public long TopArmorId { get; set; }
					public long BottomArmorId { get; set; }
					public long HeadArmorId { get; set; }
					public long BackArmorId { get; set; }
					public string DisplayPattern { get; set; }
					public long KeepFlg { get; set; }
					public string InsertDate { get; set; }
		/// <summary>
		/// Reads the same twenty-one keys createTable writes; a key added to one of the two must be
		/// added to the other, or the next load throws on it.
		/// </summary>
		public void deserialize (IDictionary<string,object> param) {
			Id = long.Parse((string)param ["id"]);
			UserCharacterId = long.Parse((string)param ["user_character_id"]);
			CharacterFormId = long.Parse((string)param ["character_form_id"]);
			Level = long.Parse((string)param ["level"]);
			MaxLevel = long.Parse((string)param ["max_level"]);
			LimitBreakCount = long.Parse((string)param ["limit_break_count"]);
			OldLimitBreakCount = long.Parse((string)param ["old_limit_break_count"]);
			Exp = long.Parse((string)param ["exp"]);
			Hp = long.Parse((string)param ["hp"]);
			Atk = long.Parse((string)param ["atk"]);
			Def = long.Parse((string)param ["def"]);
			Mdef = long.Parse((string)param ["mdef"]);
			Speed = long.Parse((string)param ["speed"]);
			WeaponId = long.Parse((string)param ["weapon_id"]);
			TopArmorId = long.Parse((string)param ["top_armor_id"]);
			BottomArmorId = long.Parse((string)param ["bottom_armor_id"]);
			HeadArmorId = long.Parse((string)param ["head_armor_id"]);
			BackArmorId = long.Parse((string)param ["back_armor_id"]);
			DisplayPattern = (string)param ["display_pattern"];
			KeepFlg = long.Parse((string)param ["keep_flg"]);
			InsertDate = (string)param ["insert_date"];
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("id",Id.ToString ());
			data.Add ("user_character_id",UserCharacterId.ToString ());
			data.Add ("character_form_id",CharacterFormId.ToString ());
			data.Add ("level",Level.ToString ());
			data.Add ("max_level",MaxLevel.ToString ());
			data.Add ("limit_break_count",LimitBreakCount.ToString ());
			data.Add ("old_limit_break_count",OldLimitBreakCount.ToString ());
			data.Add ("exp",Exp.ToString ());
			data.Add ("hp",Hp.ToString ());
			data.Add ("atk",Atk.ToString ());
			data.Add ("def",Def.ToString ());
			data.Add ("mdef",Mdef.ToString ());
			data.Add ("speed",Speed.ToString ());
			data.Add ("weapon_id",WeaponId.ToString ());
			data.Add ("top_armor_id",TopArmorId.ToString ());
			data.Add ("bottom_armor_id",BottomArmorId.ToString ());
			data.Add ("head_armor_id",HeadArmorId.ToString ());
			data.Add ("back_armor_id",BackArmorId.ToString ());
			data.Add ("display_pattern",DisplayPattern);
			data.Add ("keep_flg",KeepFlg.ToString ());
			data.Add ("insert_date",InsertDate);
			return data;
		}
		}

		/// <summary>
		/// Ten longs for the "skill" list, including the flags UseFlg and LeaderSkillFlg and the
		/// ids user_character_id and user_character_form_id; nothing here checks that those ids
		/// appear in CharacterList or CharacterFormList.
		/// </summary>
		public class Skill{ 
			public Skill () {
			}

				/// <summary>
				/// Every field is numeric, so nothing comes out as text: a null gives 0 and a JSON
				/// true gives 1.
				/// </summary>
				public Skill (IDictionary<string,object> data) { 
						Id = Convert.ToInt64 (data.TryGetValue ("id"));
						SkillId = Convert.ToInt64 (data.TryGetValue ("skill_id"));
						SpecialSkillId = Convert.ToInt64 (data.TryGetValue ("special_skill_id"));
						UserCharacterId = Convert.ToInt64 (data.TryGetValue ("user_character_id"));
						UserCharacterFormId = Convert.ToInt64 (data.TryGetValue ("user_character_form_id"));
						UseFlg = Convert.ToInt64 (data.TryGetValue ("use_flg"));
						SkillCategory = Convert.ToInt64 (data.TryGetValue ("skill_category"));
						LeaderSkillFlg = Convert.ToInt64 (data.TryGetValue ("leader_skill_flg"));
						Level = Convert.ToInt64 (data.TryGetValue ("level"));
						Exp = Convert.ToInt64 (data.TryGetValue ("exp"));
		}

					public long Id { get; set; }
					public long SkillId { get; set; }
					public long SpecialSkillId { get; set; }
					public long UserCharacterId { get; set; }
					public long UserCharacterFormId { get; set; }
					public long UseFlg { get; set; }
					public long SkillCategory { get; set; }
					public long LeaderSkillFlg { get; set; }
					public long Level { get; set; }
					public long Exp { get; set; }
		public void deserialize (IDictionary<string,object> param) {
			Id = long.Parse((string)param ["id"]);
			SkillId = long.Parse((string)param ["skill_id"]);
			SpecialSkillId = long.Parse((string)param ["special_skill_id"]);
			UserCharacterId = long.Parse((string)param ["user_character_id"]);
			UserCharacterFormId = long.Parse((string)param ["user_character_form_id"]);
			UseFlg = long.Parse((string)param ["use_flg"]);
			SkillCategory = long.Parse((string)param ["skill_category"]);
			LeaderSkillFlg = long.Parse((string)param ["leader_skill_flg"]);
			Level = long.Parse((string)param ["level"]);
			Exp = long.Parse((string)param ["exp"]);
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("id",Id.ToString ());
			data.Add ("skill_id",SkillId.ToString ());
			data.Add ("special_skill_id",SpecialSkillId.ToString ());
			data.Add ("user_character_id",UserCharacterId.ToString ());
			data.Add ("user_character_form_id",UserCharacterFormId.ToString ());
			data.Add ("use_flg",UseFlg.ToString ());
			data.Add ("skill_category",SkillCategory.ToString ());
			data.Add ("leader_skill_flg",LeaderSkillFlg.ToString ());
			data.Add ("level",Level.ToString ());
			data.Add ("exp",Exp.ToString ());
			return data;
		}
		}

		/// <summary>
		/// Record for the "party" list and the only nested record with a list of its own, its
		/// members, kept in CharacterList.
		/// </summary>
		public class Party{ 
			/// <summary>Reply key of the party cost.</summary>
			public const string KEY_PARTY_COST = "party_cost";
			public Party () {
			}

				/// <summary>
				/// Lenient for id, leader and defense_party_flg, but the member list is read with
				/// the indexer and must already be a List&lt;object&gt;: a missing key throws
				/// KeyNotFoundException when data is a Dictionary, and a non-list value becomes
				/// null through as, so the foreach throws NullReferenceException.
				/// </summary>
				public Party (IDictionary<string,object> data) { 
						Id = Convert.ToInt64 (data.TryGetValue ("id"));
						Leader = Convert.ToInt64 (data.TryGetValue ("leader"));
						DefensePartyFlg = Convert.ToInt64 (data.TryGetValue ("defense_party_flg"));
								// Inside Party the name Character resolves to the nested
								// Party.Character, not User.Character, so each member keeps only
								// position and user_character_form_id.
								CharacterList = new List<Party.Character>();
								foreach(var value in data["character"] as List<object>){
									CharacterList.Add(new Character(value as Dictionary<string, object>));
								}
		}

					public long Id { get; set; }
					public long Leader { get; set; }
					/// <summary>1 for the party that defends in the arena.</summary>
					public long DefensePartyFlg { get; set; }
					/// <summary>
					/// Null after the parameterless constructor until deserialize or the dictionary
					/// constructor fills it; createTable loops over it without a check.
					/// </summary>
					public List<Character> CharacterList { get; set; }
		/// <summary>
		/// Reads the shape createTable writes, where "character" holds a JSON string rather than a
		/// list. The dictionary constructor and this method expect different types under that key,
		/// so each accepts only its own input shape.
		/// </summary>
		public void deserialize (IDictionary<string,object> param) {
			Id = long.Parse((string)param ["id"]);
			Leader = long.Parse((string)param ["leader"]);
			// This is the only read in any deserialize method that uses TryGetValue and Convert,
			// so a stored number or a null is accepted here, null giving 0, where the neighbouring
			// reads would throw.
			DefensePartyFlg = Convert.ToInt64 (param.TryGetValue ("defense_party_flg"));
			CharacterList = new List<Party.Character>();
			// For two members the stored value is text such as
			// [{"position":"1","user_character_form_id":"55"},{"position":"2","user_character_form_id":"56"}];
			// Json.Deserialize gives a List<object> of dictionaries with string values, which
			// Party.Character.deserialize can parse.
			foreach (var value in Json.Deserialize((string)param ["character"]) as List<object>) {
				Character d = new Character();
				d.deserialize(value as Dictionary<string, object>);
				CharacterList.Add(d);
			}
		}

		/// <summary>
		/// Members are converted first, then encoded with Json.Serialize and stored as one string
		/// under "character". When User.serialize encodes the party list, that string is embedded
		/// as a JSON string value, so the member list is encoded twice and must be decoded twice:
		/// once by User.deserialize and once by Party.deserialize.
		/// </summary>
		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			var CharacterListData = new List<object>();
			foreach(var value in CharacterList){
				CharacterListData.Add(value.createTable());
			}
			data.Add ("id",Id.ToString ());
			data.Add ("leader",Leader.ToString ());
			data.Add ("defense_party_flg",DefensePartyFlg.ToString ());
			data.Add ("character",Json.Serialize(CharacterListData));
			return data;
		}
		/// <summary>
		/// Member entry of a party, holding a position and a user_character_form_id. Its properties
		/// start with a lowercase letter, unlike every other record here, but its keys follow the
		/// same snake_case form.
		/// </summary>
		public class Character{ 
			public Character () {
			}

				/// <summary>
				/// A null position becomes 0 through Convert; nothing here rejects two members with
				/// the same position.
				/// </summary>
				public Character (IDictionary<string,object> data) { 
						position = Convert.ToInt64 (data.TryGetValue ("position"));
						userCharacterFormId = Convert.ToInt64 (data.TryGetValue ("user_character_form_id"));
				}

					public long position { get; set; }
					public long userCharacterFormId { get; set; }
		/// <summary>
		/// Both keys must hold digit strings, which is the form Party.createTable always produces
		/// for its members.
		/// </summary>
		public void deserialize (IDictionary<string,object> param) {
			position = long.Parse((string)param ["position"]);
			userCharacterFormId = long.Parse((string)param ["user_character_form_id"]);
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("position",position.ToString ());
			data.Add ("user_character_form_id",userCharacterFormId.ToString ());
			return data;
		}
		}
		}

		/// <summary>
		/// Ten message slots and ten icon slots for the "chat_message" list, all text. With nothing
		/// numeric, deserialize never parses; it fails only on a missing key or a value that is not
		/// a string.
		/// </summary>
		public class ChatMessage{ 
			public ChatMessage () {
			}

				/// <summary>
				/// An absent or null slot becomes an empty string here, while the same slot loaded
				/// through deserialize stays null, so code reading these properties may meet
				/// either.
				/// </summary>
				public ChatMessage (IDictionary<string,object> data) { 
						Message1 = Convert.ToString (data.TryGetValue ("message_1"));
						Message2 = Convert.ToString (data.TryGetValue ("message_2"));
						Message3 = Convert.ToString (data.TryGetValue ("message_3"));
						Message4 = Convert.ToString (data.TryGetValue ("message_4"));
						Message5 = Convert.ToString (data.TryGetValue ("message_5"));
						Message6 = Convert.ToString (data.TryGetValue ("message_6"));
						Message7 = Convert.ToString (data.TryGetValue ("message_7"));
						Message8 = Convert.ToString (data.TryGetValue ("message_8"));
						Message9 = Convert.ToString (data.TryGetValue ("message_9"));
						Message10 = Convert.ToString (data.TryGetValue ("message_10"));
						Icon1 = Convert.ToString (data.TryGetValue ("icon_1"));
						Icon2 = Convert.ToString (data.TryGetValue ("icon_2"));
						Icon3 = Convert.ToString (data.TryGetValue ("icon_3"));
						Icon4 = Convert.ToString (data.TryGetValue ("icon_4"));
						Icon5 = Convert.ToString (data.TryGetValue ("icon_5"));
						Icon6 = Convert.ToString (data.TryGetValue ("icon_6"));
						Icon7 = Convert.ToString (data.TryGetValue ("icon_7"));
						Icon8 = Convert.ToString (data.TryGetValue ("icon_8"));
						Icon9 = Convert.ToString (data.TryGetValue ("icon_9"));
						Icon10 = Convert.ToString (data.TryGetValue ("icon_10"));
		}

					public string Message1 { get; set; }
					public string Message2 { get; set; }
					public string Message3 { get; set; }
					public string Message4 { get; set; }
					public string Message5 { get; set; }
					public string Message6 { get; set; }
					public string Message7 { get; set; }
					public string Message8 { get; set; }
					public string Message9 { get; set; }
					public string Message10 { get; set; }
					public string Icon1 { get; set; }
					public string Icon2 { get; set; }
					public string Icon3 { get; set; }
					public string Icon4 { get; set; }
					public string Icon5 { get; set; }
					public string Icon6 { get; set; }
					public string Icon7 { get; set; }
					public string Icon8 { get; set; }
					public string Icon9 { get; set; }
					public string Icon10 { get; set; }
		public void deserialize (IDictionary<string,object> param) {
			Message1 = (string)param ["message_1"];
			Message2 = (string)param ["message_2"];
			Message3 = (string)param ["message_3"];
			Message4 = (string)param ["message_4"];
			Message5 = (string)param ["message_5"];
			Message6 = (string)param ["message_6"];
			Message7 = (string)param ["message_7"];
			Message8 = (string)param ["message_8"];
			Message9 = (string)param ["message_9"];
			Message10 = (string)param ["message_10"];
			Icon1 = (string)param ["icon_1"];
			Icon2 = (string)param ["icon_2"];
			Icon3 = (string)param ["icon_3"];
			Icon4 = (string)param ["icon_4"];
			Icon5 = (string)param ["icon_5"];
			Icon6 = (string)param ["icon_6"];
			Icon7 = (string)param ["icon_7"];
			Icon8 = (string)param ["icon_8"];
			Icon9 = (string)param ["icon_9"];
			Icon10 = (string)param ["icon_10"];
		}

		/// <summary>
		/// Keys run message_1 to message_10 and icon_1 to icon_10; another slot needs a property, a
		/// constructor line, a deserialize line and an Add here.
		/// </summary>
		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("message_1",Message1);
			data.Add ("message_2",Message2);
			data.Add ("message_3",Message3);
			data.Add ("message_4",Message4);
			data.Add ("message_5",Message5);
			data.Add ("message_6",Message6);
			data.Add ("message_7",Message7);
			data.Add ("message_8",Message8);
			data.Add ("message_9",Message9);
			data.Add ("message_10",Message10);
			data.Add ("icon_1",Icon1);
			data.Add ("icon_2",Icon2);
			data.Add ("icon_3",Icon3);
			data.Add ("icon_4",Icon4);
			data.Add ("icon_5",Icon5);
			data.Add ("icon_6",Icon6);
			data.Add ("icon_7",Icon7);
			data.Add ("icon_8",Icon8);
			data.Add ("icon_9",Icon9);
			data.Add ("icon_10",Icon10);
			return data;
		}
		}

		/// <summary>
		/// Nine numbered stamp ids plus StampList for the "chat_stamp" list. StampList is held as
		/// one string; nothing here splits it or ties it to the nine ids.
		/// </summary>
		public class ChatStamp{ 
			public ChatStamp () {
			}

				public ChatStamp (IDictionary<string,object> data) { 
						StampList = Convert.ToString (data.TryGetValue ("stamp_list"));
						ChatStampId1 = Convert.ToInt64 (data.TryGetValue ("chat_stamp_id_1"));
						ChatStampId2 = Convert.ToInt64 (data.TryGetValue ("chat_stamp_id_2"));
						ChatStampId3 = Convert.ToInt64 (data.TryGetValue ("chat_stamp_id_3"));
						ChatStampId4 = Convert.ToInt64 (data.TryGetValue ("chat_stamp_id_4"));
						ChatStampId5 = Convert.ToInt64 (data.TryGetValue ("chat_stamp_id_5"));
						ChatStampId6 = Convert.ToInt64 (data.TryGetValue ("chat_stamp_id_6"));
						ChatStampId7 = Convert.ToInt64 (data.TryGetValue ("chat_stamp_id_7"));
						ChatStampId8 = Convert.ToInt64 (data.TryGetValue ("chat_stamp_id_8"));
						ChatStampId9 = Convert.ToInt64 (data.TryGetValue ("chat_stamp_id_9"));
		}

					public string StampList { get; set; }
					public long ChatStampId1 { get; set; }
					public long ChatStampId2 { get; set; }
					public long ChatStampId3 { get; set; }
					public long ChatStampId4 { get; set; }
					public long ChatStampId5 { get; set; }
					public long ChatStampId6 { get; set; }
					public long ChatStampId7 { get; set; }
					public long ChatStampId8 { get; set; }
					public long ChatStampId9 { get; set; }
		/// <summary>
		/// stamp_list may be null, but each of the nine id keys must hold a digit string.
		/// </summary>
		public void deserialize (IDictionary<string,object> param) {
			StampList = (string)param ["stamp_list"];
			ChatStampId1 = long.Parse((string)param ["chat_stamp_id_1"]);
			ChatStampId2 = long.Parse((string)param ["chat_stamp_id_2"]);
			ChatStampId3 = long.Parse((string)param ["chat_stamp_id_3"]);
			ChatStampId4 = long.Parse((string)param ["chat_stamp_id_4"]);
			ChatStampId5 = long.Parse((string)param ["chat_stamp_id_5"]);
			ChatStampId6 = long.Parse((string)param ["chat_stamp_id_6"]);
			ChatStampId7 = long.Parse((string)param ["chat_stamp_id_7"]);
			ChatStampId8 = long.Parse((string)param ["chat_stamp_id_8"]);
			ChatStampId9 = long.Parse((string)param ["chat_stamp_id_9"]);
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("stamp_list",StampList);
			data.Add ("chat_stamp_id_1",ChatStampId1.ToString ());
			data.Add ("chat_stamp_id_2",ChatStampId2.ToString ());
			data.Add ("chat_stamp_id_3",ChatStampId3.ToString ());
			data.Add ("chat_stamp_id_4",ChatStampId4.ToString ());
			data.Add ("chat_stamp_id_5",ChatStampId5.ToString ());
			data.Add ("chat_stamp_id_6",ChatStampId6.ToString ());
			data.Add ("chat_stamp_id_7",ChatStampId7.ToString ());
			data.Add ("chat_stamp_id_8",ChatStampId8.ToString ());
			data.Add ("chat_stamp_id_9",ChatStampId9.ToString ());
			return data;
		}
		}

		/// <summary>
		/// Four counters for the "arena_score" list; no code here derives a ratio from WinCount and
		/// LoseCount or checks ArenaPoint against ArenaRankId.
		/// </summary>
		public class ArenaScore{ 
			public ArenaScore () {
			}

				public ArenaScore (IDictionary<string,object> data) { 
						ArenaPoint = Convert.ToInt64 (data.TryGetValue ("arena_point"));
						ArenaRankId = Convert.ToInt64 (data.TryGetValue ("arena_rank_id"));
						WinCount = Convert.ToInt64 (data.TryGetValue ("win_count"));
						LoseCount = Convert.ToInt64 (data.TryGetValue ("lose_count"));
		}

					public long ArenaPoint { get; set; }
					public long ArenaRankId { get; set; }
					public long WinCount { get; set; }
					public long LoseCount { get; set; }
		public void deserialize (IDictionary<string,object> param) {
			ArenaPoint = long.Parse((string)param ["arena_point"]);
			ArenaRankId = long.Parse((string)param ["arena_rank_id"]);
			WinCount = long.Parse((string)param ["win_count"]);
			LoseCount = long.Parse((string)param ["lose_count"]);
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("arena_point",ArenaPoint.ToString ());
			data.Add ("arena_rank_id",ArenaRankId.ToString ());
			data.Add ("win_count",WinCount.ToString ());
			data.Add ("lose_count",LoseCount.ToString ());
			return data;
		}
		}

		/// <summary>
		/// Two fields for the "premium_member" list; ExpireDate stays text and is never compared
		/// with ServerDate here.
		/// </summary>
		public class PremiumMember{ 
			public PremiumMember () {
			}

				public PremiumMember (IDictionary<string,object> data) { 
						PremiumMemberId = Convert.ToInt64 (data.TryGetValue ("premium_member_id"));
						ExpireDate = Convert.ToString (data.TryGetValue ("expire_date"));
		}

					public long PremiumMemberId { get; set; }
					public string ExpireDate { get; set; }
		public void deserialize (IDictionary<string,object> param) {
			PremiumMemberId = long.Parse((string)param ["premium_member_id"]);
			ExpireDate = (string)param ["expire_date"];
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("premium_member_id",PremiumMemberId.ToString ());
			data.Add ("expire_date",ExpireDate);
			return data;
		}
		}

		/// <summary>
		/// Two fields for the "vip" list. Its rank and exp keys share their names with Parameter's,
		/// but they sit in separate per-record dictionaries, so they never collide.
		/// </summary>
		public class Vip{ 
			public Vip () {
			}

				public Vip (IDictionary<string,object> data) { 
						Rank = Convert.ToInt64 (data.TryGetValue ("rank"));
						Exp = Convert.ToInt64 (data.TryGetValue ("exp"));
		}

					public long Rank { get; set; }
					public long Exp { get; set; }
		public void deserialize (IDictionary<string,object> param) {
			Rank = long.Parse((string)param ["rank"]);
			Exp = long.Parse((string)param ["exp"]);
		}

		public Dictionary<string, object> createTable () {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("rank",Rank.ToString ());
			data.Add ("exp",Exp.ToString ());
			return data;
		}
		}


        /// <summary>
        /// Lets the table name be read without an instance; the TableName override returns this
        /// value.
        /// </summary>
        public static class Constants {
            public const String TableName = "user";
        }

		public override string TableName { get{ return Model.User.Constants.TableName; } }
		/// <summary>
		/// Declared long but stored in a TEXT column: serialize writes "12345" for 12345, and
		/// deserialize parses it back to the same number.
		/// </summary>
		public long UserId { get; set; }
		public string UserKey { get; set; }
		public string FriendId { get; set; }
		public string Uiid { get; set; }
		public string Name { get; set; }
		public string Introduction { get; set; }
		public string Birthday { get; set; }
		public string NaviCharacterId { get; set; }
		public string EntryDate { get; set; }
		/// <summary>
		/// Balances are kept as longs; on the createUser path a null becomes 0 and a JSON 10.5
		/// becomes 10 through rounding to even.
		/// </summary>
		public long Currency { get; set; }
		public long Gold { get; set; }
		public long FriendPoint { get; set; }
		public long CharacterFormPiece { get; set; }
		public long EquipmentPiece { get; set; }
		public long ArenaMedal { get; set; }
		/// <summary>
		/// tutorial_progress and tutorial_status are numbers, while tutorial_info_list is kept as
		/// one opaque string that nothing here parses.
		/// </summary>
		public long TutorialProgress { get; set; }
		public long TutorialStatus { get; set; }
		public string TutorialInfoList { get; set; }
		public string OldLastLoginDate { get; set; }
		public long BattleResetFlg { get; set; }
		/// <summary>
		/// ServerDate, WebDomain and S3Domain are read and written like the other text scalars;
		/// nothing here parses the date or the domains.
		/// </summary>
		public string ServerDate { get; set; }
		public string WebDomain { get; set; }
		public string S3Domain { get; set; }
		/// <summary>
		/// Each list below maps to a snake_case key read by createUser, one TEXT column in
		/// setSchema, and one JSON array in serialize and createTable. None has an initializer, so
		/// each is null until createUser or deserialize assigns it.
		/// </summary>
		public List<Model.User.Parameter> ParameterList { get; set; }
		public List<Model.User.Player> PlayerList { get; set; }
		public List<Model.User.PlayerModel> PlayerModelList { get; set; }
		public List<Model.User.MaxValue> MaxValueList { get; set; }
		public List<Model.User.Score> ScoreList { get; set; }
		public List<Model.User.Gift> GiftList { get; set; }
		public List<Model.User.Item> ItemList { get; set; }
		public List<Model.User.Equipment> EquipmentList { get; set; }
		public List<Model.User.DrainTree> DrainTreeList { get; set; }
		public List<Model.User.Character> CharacterList { get; set; }
		public List<Model.User.CharacterForm> CharacterFormList { get; set; }
		public List<Model.User.Skill> SkillList { get; set; }
		public List<Model.User.Party> PartyList { get; set; }
		public List<Model.User.ChatMessage> ChatMessageList { get; set; }
		public List<Model.User.ChatStamp> ChatStampList { get; set; }
		/// <summary>
		/// Its element type lives in Model.LoginBonus, and the property has the same name; the
		/// methods below write this.LoginBonus for the list, while LoginBonus.LoginBonusData in a
		/// type position names the type.
		/// </summary>
		public List<Model.LoginBonus.LoginBonusData> LoginBonus { get; set; }
		public List<Model.User.ArenaScore> ArenaScoreList { get; set; }
		public List<Model.User.PremiumMember> PremiumMemberList { get; set; }
		/// <summary>
		/// Holds Model.Assistant objects, which are built through Assistant.createAssistant, saved
		/// with their createTable and reloaded through a Hashtable-based deserialize, not through
		/// the dictionary constructors the nested records use.
		/// </summary>
		public List<Model.Assistant> AssistantUserList { get; set; }
		public List<Model.User.Vip> VipList { get; set; }
		/// <summary>Hide settings of the arena defense party; filled by the hide status reply.</summary>
		public List<Model.ArenaHide> ArenaHideList { get; set; } = new List<Model.ArenaHide>();

		/// <summary>
		/// Builds a User from the nested form. Scalar keys go through TryGetValue and Convert and
		/// so tolerate a null, while each list key is read with the indexer and must hold a
		/// List&lt;object&gt;. A missing list key throws KeyNotFoundException when param is a
		/// Dictionary, and a present but non-list value turns into null through as, so its foreach
		/// throws NullReferenceException. The order of reads only decides which error surfaces
		/// first.
		/// </summary>
		public static Model.User createUser(IDictionary<string, object> param) {
			Model.User user = new Model.User ();
			// Each scalar read falls back to 0 or an empty string when the value is null; the list
			// reads further down have no such fallback.
			user.UserId = Convert.ToInt64(param.TryGetValue("user_id"));
			user.UserKey = Convert.ToString(param.TryGetValue("user_key"));
			user.FriendId = Convert.ToString(param.TryGetValue("friend_id"));
			user.Uiid = Convert.ToString(param.TryGetValue("uiid"));
			user.Name = Convert.ToString(param.TryGetValue("name"));
			user.Introduction = Convert.ToString(param.TryGetValue("introduction"));
			user.Birthday = Convert.ToString(param.TryGetValue("birthday"));
			user.NaviCharacterId = Convert.ToString(param.TryGetValue("navi_character_id"));
			user.EntryDate = Convert.ToString(param.TryGetValue("entry_date"));
			user.OldLastLoginDate = Convert.ToString(param.TryGetValue("old_last_login_date"));
			// Every list is a fresh instance, so the User shares no list object with the input
			// dictionary.
			user.ParameterList = new List<User.Parameter>();
			// If the parameter value is a two-element list, ParameterList ends with two Parameter
			// objects in the same order; an empty list leaves ParameterList empty but non-null,
			// and each element is passed on with as, so a non-dictionary element arrives as null.
			foreach(var value in param["parameter"] as List<object>){
				user.ParameterList.Add(new Parameter(value as Dictionary<string, object>));
			}
			user.PlayerList = new List<User.Player>();
			foreach(var value in param["player"] as List<object>){
				user.PlayerList.Add(new Player(value as Dictionary<string, object>));
			}
			user.PlayerModelList = new List<User.PlayerModel>();
			foreach(var value in param["player_model"] as List<object>){
				user.PlayerModelList.Add(new PlayerModel(value as Dictionary<string, object>));
			}
			user.MaxValueList = new List<User.MaxValue>();
			foreach(var value in param["max_value"] as List<object>){
				user.MaxValueList.Add(new MaxValue(value as Dictionary<string, object>));
			}
			user.ScoreList = new List<User.Score>();
			foreach(var value in param["score"] as List<object>){
				user.ScoreList.Add(new Score(value as Dictionary<string, object>));
			}
			user.Currency = Convert.ToInt64(param.TryGetValue("currency"));
			user.Gold = Convert.ToInt64(param.TryGetValue("gold"));
			user.FriendPoint = Convert.ToInt64(param.TryGetValue("friend_point"));
			user.CharacterFormPiece = Convert.ToInt64(param.TryGetValue("character_form_piece"));
			user.EquipmentPiece = Convert.ToInt64(param.TryGetValue("equipment_piece"));
			user.GiftList = new List<User.Gift>();
			foreach(var value in param["gift"] as List<object>){
				user.GiftList.Add(new Gift(value as Dictionary<string, object>));
			}
			user.ItemList = new List<User.Item>();
			foreach(var value in param["item"] as List<object>){
				user.ItemList.Add(new Item(value as Dictionary<string, object>));
			}
			user.EquipmentList = new List<User.Equipment>();
			foreach(var value in param["equipment"] as List<object>){
				user.EquipmentList.Add(new Equipment(value as Dictionary<string, object>));
			}
			user.DrainTreeList = new List<User.DrainTree>();
			foreach(var value in param["drain_tree"] as List<object>){
				user.DrainTreeList.Add(new DrainTree(value as Dictionary<string, object>));
			}
			user.CharacterList = new List<User.Character>();
			foreach(var value in param["character"] as List<object>){
				user.CharacterList.Add(new Character(value as Dictionary<string, object>));
			}
			user.CharacterFormList = new List<User.CharacterForm>();
			foreach(var value in param["character_form"] as List<object>){
				user.CharacterFormList.Add(new CharacterForm(value as Dictionary<string, object>));
			}
			user.SkillList = new List<User.Skill>();
			foreach(var value in param["skill"] as List<object>){
				user.SkillList.Add(new Skill(value as Dictionary<string, object>));
			}
			// Each party is built through Party's dictionary constructor, which in turn needs its
			// own "character" member list already parsed into a List<object>.
			user.PartyList = new List<User.Party>();
			foreach(var value in param["party"] as List<object>){
				user.PartyList.Add(new Party(value as Dictionary<string, object>));
			}
			user.ChatMessageList = new List<User.ChatMessage>();
			foreach(var value in param["chat_message"] as List<object>){
				user.ChatMessageList.Add(new ChatMessage(value as Dictionary<string, object>));
			}
			user.ChatStampList = new List<User.ChatStamp>();
			foreach(var value in param["chat_stamp"] as List<object>){
				user.ChatStampList.Add(new ChatStamp(value as Dictionary<string, object>));
			}
			// LoginBonusData and, further down, Assistant entries are converted by their own
			// classes rather than by a constructor nested in User.
			user.LoginBonus = new List<LoginBonus.LoginBonusData>();
			foreach(var value in param["login_bonus"] as List<object>){
				user.LoginBonus.Add(new LoginBonus.LoginBonusData(value as Dictionary<string, object>));
			}
			user.ArenaScoreList = new List<User.ArenaScore>();
			foreach(var value in param["arena_score"] as List<object>){
				user.ArenaScoreList.Add(new ArenaScore(value as Dictionary<string, object>));
			}
			user.TutorialProgress = Convert.ToInt64(param.TryGetValue("tutorial_progress"));
			user.TutorialStatus = Convert.ToInt64(param.TryGetValue("tutorial_status"));
			user.TutorialInfoList = Convert.ToString(param.TryGetValue("tutorial_info_list"));
			user.PremiumMemberList = new List<User.PremiumMember>();
			foreach(var value in param["premium_member"] as List<object>){
				user.PremiumMemberList.Add(new PremiumMember(value as Dictionary<string, object>));
			}
			user.AssistantUserList = new List<Assistant>();
			foreach(var value in param["assistant_user_list"] as List<object>){
				user.AssistantUserList.Add(Assistant.createAssistant(value as Dictionary<string, object>));
			}
			user.VipList = new List<User.Vip>();
			foreach(var value in param["vip"] as List<object>){
				user.VipList.Add(new Vip(value as Dictionary<string, object>));
			}
			user.ServerDate = Convert.ToString(param.TryGetValue("server_date"));
			user.BattleResetFlg = Convert.ToInt64(param.TryGetValue("battle_reset_flg"));
			user.WebDomain = Convert.ToString(param.TryGetValue("web_domain"));
			user.S3Domain = Convert.ToString(param.TryGetValue("s3_domain"));
			// ArenaHideList is not read from param, so the returned User carries the empty list
			// from its initializer.
			return user;
		}

    	/// <summary>
    	/// テーブルのスキーマ情報を作成
    	/// </summary>
        protected override void setSchema(List<Schema> Param) {
			// Param is not consulted; the column list is built fresh here and handed to
			// base.setSchema. All 42 columns are declared TEXT, counters included, because
			// serialize writes numbers with ToString and whole lists as JSON text.
			List<Schema> schemaList = new List<Schema> ();
			// The names and their order match the Columns serialize builds, one for one; a new
			// field has to be added here, in serialize, deserialize, createTable and createUser
			// under the same key.
			schemaList.Add(new Schema(type:"TEXT",name:"user_id"));
			schemaList.Add(new Schema(type:"TEXT",name:"user_key"));
			schemaList.Add(new Schema(type:"TEXT",name:"friend_id"));
			schemaList.Add(new Schema(type:"TEXT",name:"uiid"));
			schemaList.Add(new Schema(type:"TEXT",name:"name"));
			schemaList.Add(new Schema(type:"TEXT",name:"introduction"));
			schemaList.Add(new Schema(type:"TEXT",name:"birthday"));
			schemaList.Add(new Schema(type:"TEXT",name:"navi_character_id"));
			schemaList.Add(new Schema(type:"TEXT",name:"entry_date"));
			schemaList.Add(new Schema(type:"TEXT",name:"old_last_login_date"));
			// From here on, list-valued columns hold a JSON array string produced by
			// Json.Serialize, rather than a single value.
			schemaList.Add(new Schema(type:"TEXT",name:"parameter"));
			schemaList.Add(new Schema(type:"TEXT",name:"player"));
			schemaList.Add(new Schema(type:"TEXT",name:"player_model"));
			schemaList.Add(new Schema(type:"TEXT",name:"max_value"));
			schemaList.Add(new Schema(type:"TEXT",name:"score"));
			schemaList.Add(new Schema(type:"TEXT",name:"currency"));
			schemaList.Add(new Schema(type:"TEXT",name:"gold"));
			schemaList.Add(new Schema(type:"TEXT",name:"friend_point"));
			schemaList.Add(new Schema(type:"TEXT",name:"character_form_piece"));
			schemaList.Add(new Schema(type:"TEXT",name:"equipment_piece"));
			schemaList.Add(new Schema(type:"TEXT",name:"gift"));
			schemaList.Add(new Schema(type:"TEXT",name:"item"));
			schemaList.Add(new Schema(type:"TEXT",name:"equipment"));
			schemaList.Add(new Schema(type:"TEXT",name:"drain_tree"));
			schemaList.Add(new Schema(type:"TEXT",name:"character"));
			schemaList.Add(new Schema(type:"TEXT",name:"character_form"));
			schemaList.Add(new Schema(type:"TEXT",name:"skill"));
			schemaList.Add(new Schema(type:"TEXT",name:"party"));
			schemaList.Add(new Schema(type:"TEXT",name:"chat_message"));
			schemaList.Add(new Schema(type:"TEXT",name:"chat_stamp"));
			schemaList.Add(new Schema(type:"TEXT",name:"login_bonus"));
			schemaList.Add(new Schema(type:"TEXT",name:"arena_score"));
			schemaList.Add(new Schema(type:"TEXT",name:"tutorial_progress"));
			schemaList.Add(new Schema(type:"TEXT",name:"tutorial_status"));
			schemaList.Add(new Schema(type:"TEXT",name:"tutorial_info_list"));
			schemaList.Add(new Schema(type:"TEXT",name:"premium_member"));
			schemaList.Add(new Schema(type:"TEXT",name:"assistant_user_list"));
			schemaList.Add(new Schema(type:"TEXT",name:"vip"));
			schemaList.Add(new Schema(type:"TEXT",name:"server_date"));
			schemaList.Add(new Schema(type:"TEXT",name:"battle_reset_flg"));
			schemaList.Add(new Schema(type:"TEXT",name:"web_domain"));
			schemaList.Add(new Schema(type:"TEXT",name:"s3_domain"));

			// The base class receives only the list built in this method.
			base.setSchema(schemaList);
		}

		/// <summary>
		/// First turns each list into a List&lt;object&gt; of per-record dictionaries, then builds
		/// the 42 Columns in schema order, encoding those lists with Json.Serialize. Any list left
		/// null makes its foreach throw NullReferenceException before a single Column is built.
		/// </summary>
		public override List<Column> serialize() {
			// For one Parameter with Rank 12, the parameter column becomes a one-element JSON
			// array whose object has "rank":"12", with every numeric value quoted because
			// createTable stores strings.
			List<object> ParameterListData = new List<object>();
			foreach(var value in ParameterList){
				ParameterListData.Add(value.createTable ());
			}
			List<object> PlayerListData = new List<object>();
			foreach(var value in PlayerList){
				PlayerListData.Add(value.createTable ());
			}
			List<object> PlayerModelListData = new List<object>();
			foreach(var value in PlayerModelList){
				PlayerModelListData.Add(value.createTable ());
			}
			List<object> MaxValueListData = new List<object>();
			foreach(var value in MaxValueList){
				MaxValueListData.Add(value.createTable ());
			}
			List<object> ScoreListData = new List<object>();
			foreach(var value in ScoreList){
				ScoreListData.Add(value.createTable ());
			}
			List<object> GiftListData = new List<object>();
			foreach(var value in GiftList){
				GiftListData.Add(value.createTable ());
			}
			List<object> ItemListData = new List<object>();
			foreach(var value in ItemList){
				ItemListData.Add(value.createTable ());
			}
			List<object> EquipmentListData = new List<object>();
			foreach(var value in EquipmentList){
				EquipmentListData.Add(value.createTable ());
			}
			List<object> DrainTreeListData = new List<object>();
			foreach(var value in DrainTreeList){
				DrainTreeListData.Add(value.createTable ());
			}
			List<object> CharacterListData = new List<object>();
			foreach(var value in CharacterList){
				CharacterListData.Add(value.createTable ());
			}
			List<object> CharacterFormListData = new List<object>();
			foreach(var value in CharacterFormList){
				CharacterFormListData.Add(value.createTable ());
			}
			List<object> SkillListData = new List<object>();
			foreach(var value in SkillList){
				SkillListData.Add(value.createTable ());
			}
			// Each party dictionary already holds its member list as a JSON string, so this column
			// carries encoded JSON nested inside JSON.
			List<object> PartyListData = new List<object>();
			foreach(var value in PartyList){
				PartyListData.Add(value.createTable ());
			}
			List<object> ChatMessageListData = new List<object>();
			foreach(var value in ChatMessageList){
				ChatMessageListData.Add(value.createTable ());
			}
			List<object> ChatStampListData = new List<object>();
			foreach(var value in ChatStampList){
				ChatStampListData.Add(value.createTable ());
			}
			List<object> loginBonusList = new List<object>();
			foreach(var value in this.LoginBonus){
				loginBonusList.Add(value.createTable ());
			}
			List<object> ArenaScoreListData = new List<object>();
			foreach(var value in ArenaScoreList){
				ArenaScoreListData.Add(value.createTable ());
			}
			List<object> PremiumMemberListData = new List<object>();
			foreach(var value in PremiumMemberList){
				PremiumMemberListData.Add(value.createTable ());
			}
			// Assistant entries are saved through Assistant.createTable, and whatever it returns
			// goes to Json.Serialize unchanged.
			List<object> AssistantListData = new List<object>();
			foreach(var value in AssistantUserList){
				AssistantListData.Add(value.createTable ());
			}
			List<object> VipListData = new List<object>();
			foreach(var value in VipList){
				VipListData.Add(value.createTable ());
			}
			// Scalars go in directly: numbers through ToString, text as it is, null included, so
			// every scalar Column value is a string or null.
			List<Column> listData = new List<Column>();
			listData.Add(new Column("user_id",UserId.ToString ()));	
			listData.Add(new Column("user_key",UserKey));	
			listData.Add(new Column("friend_id",FriendId));	
			listData.Add(new Column("uiid",Uiid));	
			listData.Add(new Column("name",Name));	
			listData.Add(new Column("introduction",Introduction));	
			listData.Add(new Column("birthday",Birthday));	
			listData.Add(new Column("navi_character_id",NaviCharacterId));	
			listData.Add(new Column("entry_date",EntryDate));	
			listData.Add(new Column("old_last_login_date",OldLastLoginDate));
			// Json.Serialize turns each List<object> of dictionaries into one JSON text, so a
			// two-item list becomes a single array string holding two objects.
			listData.Add(new Column("parameter",Json.Serialize(ParameterListData)));
			listData.Add(new Column("player",Json.Serialize(PlayerListData)));
			listData.Add(new Column("player_model",Json.Serialize(PlayerModelListData)));
			listData.Add(new Column("max_value",Json.Serialize(MaxValueListData)));
			listData.Add(new Column("score",Json.Serialize(ScoreListData)));
			listData.Add(new Column("currency",Currency.ToString ()));	
			listData.Add(new Column("gold",Gold.ToString ()));	
			listData.Add(new Column("friend_point",FriendPoint.ToString ()));	
			listData.Add(new Column("character_form_piece",CharacterFormPiece.ToString ()));	
			listData.Add(new Column("equipment_piece",EquipmentPiece.ToString ()));
			listData.Add(new Column("gift",Json.Serialize(GiftListData)));
			listData.Add(new Column("item",Json.Serialize(ItemListData)));
			listData.Add(new Column("equipment",Json.Serialize(EquipmentListData)));
			listData.Add(new Column("drain_tree",Json.Serialize(DrainTreeListData)));
			listData.Add(new Column("character",Json.Serialize(CharacterListData)));
			listData.Add(new Column("character_form",Json.Serialize(CharacterFormListData)));
			listData.Add(new Column("skill",Json.Serialize(SkillListData)));
			listData.Add(new Column("party",Json.Serialize(PartyListData)));
			listData.Add(new Column("chat_message",Json.Serialize(ChatMessageListData)));
			listData.Add(new Column("chat_stamp",Json.Serialize(ChatStampListData)));
			listData.Add(new Column("login_bonus",Json.Serialize(loginBonusList)));
			listData.Add(new Column("arena_score",Json.Serialize(ArenaScoreListData)));
			listData.Add(new Column("tutorial_progress",TutorialProgress.ToString()));
			listData.Add(new Column("tutorial_status",TutorialStatus.ToString ()));	
			listData.Add(new Column("tutorial_info_list",TutorialInfoList));
			listData.Add(new Column("premium_member",Json.Serialize(PremiumMemberListData)));
			listData.Add(new Column("assistant_user_list",Json.Serialize(AssistantListData)));
			listData.Add(new Column("vip",Json.Serialize(VipListData)));
			listData.Add(new Column("server_date",ServerDate));	
			listData.Add(new Column("battle_reset_flg",BattleResetFlg.ToString ()));	
			listData.Add(new Column("web_domain",WebDomain));	
			listData.Add(new Column("s3_domain",S3Domain));

			// The finished Column list goes to base.serialize, and its result is returned
			// unchanged.
			return base.serialize (listData);
		}

		/// <summary>
		/// Reads back a row shaped like serialize's output. A Hashtable returns null for a missing
		/// key instead of throwing, so a missing text column leaves its property null, a missing
		/// numeric column makes long.Parse throw ArgumentNullException, and a missing list column
		/// leaves its loop nothing to iterate, so that loop throws. A failure part-way leaves
		/// earlier properties already replaced.
		/// </summary>
		public override void deserialize(Hashtable param) {
			// The row goes to the base class before any field here is set.
			base.deserialize(param);
			// user_id comes back as text: serialize wrote UserId.ToString(), for example "12345",
			// and long.Parse turns it into 12345 again.
			UserId = long.Parse((string)param["user_id"]);
			UserKey = (string)param["user_key"];
			FriendId = (string)param["friend_id"];
			Uiid = (string)param["uiid"];
			Name = (string)param["name"];
			Introduction = (string)param["introduction"];
			Birthday = (string)param["birthday"];
			NaviCharacterId = (string)param["navi_character_id"];
			EntryDate = (string)param["entry_date"];
			OldLastLoginDate = (string)param["old_last_login_date"];
			ParameterList = new List<Parameter>();
			// Each list column is parsed from JSON text and then loaded element by element through
			// the record's strict deserialize, which works because createTable stored every number
			// as a string.
			foreach (var value in Json.Deserialize((string)param["parameter"]) as List<object>) {
				Parameter d = new Parameter();
				d.deserialize(value as Dictionary<string, object>);
				ParameterList.Add(d);
			}
			PlayerList = new List<Player>();
			foreach (var value in Json.Deserialize((string)param["player"]) as List<object>) {
				Player d = new Player();
				d.deserialize(value as Dictionary<string, object>);
				PlayerList.Add(d);
			}
			PlayerModelList = new List<PlayerModel>();
			foreach (var value in Json.Deserialize((string)param["player_model"]) as List<object>) {
				PlayerModel d = new PlayerModel();
				d.deserialize(value as Dictionary<string, object>);
				PlayerModelList.Add(d);
			}
			MaxValueList = new List<MaxValue>();
			foreach (var value in Json.Deserialize((string)param["max_value"]) as List<object>) {
				MaxValue d = new MaxValue();
				d.deserialize(value as Dictionary<string, object>);
				MaxValueList.Add(d);
			}
			ScoreList = new List<Score>();
			foreach (var value in Json.Deserialize((string)param["score"]) as List<object>) {
				Score d = new Score();
				d.deserialize(value as Dictionary<string, object>);
				ScoreList.Add(d);
			}
			// These balance columns are digit strings written by serialize; a missing column gives
			// null from the Hashtable, and long.Parse then throws ArgumentNullException.
			Currency = long.Parse((string)param["currency"]);
			Gold = long.Parse((string)param["gold"]);
			FriendPoint = long.Parse((string)param["friend_point"]);
			CharacterFormPiece = long.Parse((string)param["character_form_piece"]);
			EquipmentPiece = long.Parse((string)param["equipment_piece"]);
			GiftList = new List<Gift>();
			foreach (var value in Json.Deserialize((string)param["gift"]) as List<object>) {
				Gift d = new Gift();
				d.deserialize(value as Dictionary<string, object>);
				GiftList.Add(d);
			}
			ItemList = new List<Item>();
			foreach (var value in Json.Deserialize((string)param["item"]) as List<object>) {
				Item d = new Item();
				d.deserialize(value as Dictionary<string, object>);
				ItemList.Add(d);
			}
			EquipmentList = new List<Equipment>();
			foreach (var value in Json.Deserialize((string)param["equipment"]) as List<object>) {
				Equipment d = new Equipment();
				d.deserialize(value as Dictionary<string, object>);
				EquipmentList.Add(d);
			}
			DrainTreeList = new List<DrainTree>();
			foreach (var value in Json.Deserialize((string)param["drain_tree"]) as List<object>) {
				DrainTree d = new DrainTree();
				d.deserialize(value as Dictionary<string, object>);
				DrainTreeList.Add(d);
			}
			CharacterList = new List<Character>();
			foreach (var value in Json.Deserialize((string)param["character"]) as List<object>) {
				Character d = new Character();
				d.deserialize(value as Dictionary<string, object>);
				CharacterList.Add(d);
			}
			CharacterFormList = new List<CharacterForm>();
			foreach (var value in Json.Deserialize((string)param["character_form"]) as List<object>) {
				CharacterForm d = new CharacterForm();
				d.deserialize(value as Dictionary<string, object>);
				CharacterFormList.Add(d);
			}
			SkillList = new List<Skill>();
			foreach (var value in Json.Deserialize((string)param["skill"]) as List<object>) {
				Skill d = new Skill();
				d.deserialize(value as Dictionary<string, object>);
				SkillList.Add(d);
			}
			// Party.deserialize parses its own "character" string a second time, undoing the
			// double encoding from Party.createTable.
			PartyList = new List<Party>();
			foreach (var value in Json.Deserialize((string)param["party"]) as List<object>) {
				Party d = new Party();
				d.deserialize(value as Dictionary<string, object>);
				PartyList.Add(d);
			}
			ChatMessageList = new List<ChatMessage>();
			foreach (var value in Json.Deserialize((string)param["chat_message"]) as List<object>) {
				ChatMessage d = new ChatMessage();
				d.deserialize(value as Dictionary<string, object>);
				ChatMessageList.Add(d);
			}
			ChatStampList = new List<ChatStamp>();
			foreach (var value in Json.Deserialize((string)param["chat_stamp"]) as List<object>) {
				ChatStamp d = new ChatStamp();
				d.deserialize(value as Dictionary<string, object>);
				ChatStampList.Add(d);
			}
			// Each element is handed to LoginBonusData.deserialize as the parsed dictionary, the
			// same way the nested User records are loaded.
			this.LoginBonus = new List<LoginBonus.LoginBonusData>();
			foreach (var value in Json.Deserialize((string)param["login_bonus"]) as List<object>) {
				LoginBonus.LoginBonusData d = new LoginBonus.LoginBonusData();
				d.deserialize(value as Dictionary<string, object>);
				this.LoginBonus.Add(d);
			}
			ArenaScoreList = new List<ArenaScore>();
			foreach (var value in Json.Deserialize((string)param["arena_score"]) as List<object>) {
				ArenaScore d = new ArenaScore();
				d.deserialize(value as Dictionary<string, object>);
				ArenaScoreList.Add(d);
			}
			TutorialProgress = long.Parse((string)param["tutorial_progress"]);
			TutorialStatus = long.Parse((string)param["tutorial_status"]);
			TutorialInfoList = (string)param["tutorial_info_list"];
			PremiumMemberList = new List<PremiumMember>();
			foreach (var value in Json.Deserialize((string)param["premium_member"]) as List<object>) {
				PremiumMember d = new PremiumMember();
				d.deserialize(value as Dictionary<string, object>);
				PremiumMemberList.Add(d);
			}
			AssistantUserList = new List<Model.Assistant>();
			foreach (var value in Json.Deserialize((string)param["assistant_user_list"]) as List<object>) {
				Model.Assistant d = new Model.Assistant();
				// Model.Assistant.deserialize takes a Hashtable, so each parsed dictionary is
				// copied into one; new Hashtable throws ArgumentNullException if an element was
				// not a JSON object and as gave null.
				d.deserialize(new Hashtable(value as Dictionary<string,object>));
				AssistantUserList.Add(d);
			}
			VipList = new List<Vip>();
			foreach (var value in Json.Deserialize((string)param["vip"]) as List<object>) {
				Vip d = new Vip();
				d.deserialize(value as Dictionary<string, object>);
				VipList.Add(d);
			}
			// The last four columns are plain scalars; ArenaHideList has no column, so it keeps
			// whatever it held before this call.
			ServerDate = (string)param["server_date"];
			BattleResetFlg = long.Parse((string)param["battle_reset_flg"]);
			WebDomain = (string)param["web_domain"];
			S3Domain = (string)param["s3_domain"];
		}

		/// <summary>
		/// Returns the same 42 keys and value forms as serialize, but as a plain dictionary instead
		/// of Columns and without going through base.serialize. Its values are strings or null, the
		/// forms deserialize's parsing expects, and like serialize it throws on any list that is
		/// still null.
		/// </summary>
		public Dictionary<string,object> createTable () {
			Dictionary<string,object> data = new Dictionary<string,object> ();
			var ParameterListData = new List<object>();
			foreach(var value in ParameterList){
				ParameterListData.Add(value.createTable());
			}
			var PlayerListData = new List<object>();
			foreach(var value in PlayerList){
				PlayerListData.Add(value.createTable());
			}
			var PlayerModelListData = new List<object>();
			foreach(var value in PlayerModelList){
				PlayerModelListData.Add(value.createTable());
			}
			var MaxValueListData = new List<object>();
			foreach(var value in MaxValueList){
				MaxValueListData.Add(value.createTable());
			}
			var ScoreListData = new List<object>();
			foreach(var value in ScoreList){
				ScoreListData.Add(value.createTable());
			}
			var GiftListData = new List<object>();
			foreach(var value in GiftList){
				GiftListData.Add(value.createTable());
			}
			var ItemListData = new List<object>();
			foreach(var value in ItemList){
				ItemListData.Add(value.createTable());
			}
			var EquipmentListData = new List<object>();
			foreach(var value in EquipmentList){
				EquipmentListData.Add(value.createTable());
			}
			var DrainTreeListData = new List<object>();
			foreach(var value in DrainTreeList){
				DrainTreeListData.Add(value.createTable());
			}
			var CharacterListData = new List<object>();
			foreach(var value in CharacterList){
				CharacterListData.Add(value.createTable());
			}
			var CharacterFormListData = new List<object>();
			foreach(var value in CharacterFormList){
				CharacterFormListData.Add(value.createTable());
			}
			var SkillListData = new List<object>();
			foreach(var value in SkillList){
				SkillListData.Add(value.createTable());
			}
			var PartyListData = new List<object>();
			foreach(var value in PartyList){
				PartyListData.Add(value.createTable());
			}
			var ChatMessageListData = new List<object>();
			foreach(var value in ChatMessageList){
				ChatMessageListData.Add(value.createTable());
			}
			var ChatStampListData = new List<object>();
			foreach(var value in ChatStampList){
				ChatStampListData.Add(value.createTable());
			}
			var LoginBonusList = new List<object>();
			foreach(var value in this.LoginBonus){
				LoginBonusList.Add(value.createTable());
			}
			var ArenaScoreListData = new List<object>();
			foreach(var value in ArenaScoreList){
				ArenaScoreListData.Add(value.createTable());
			}
			var PremiumMemberListData = new List<object>();
			foreach(var value in PremiumMemberList){
				PremiumMemberListData.Add(value.createTable());
			}
			var AssistantListData = new List<object>();
			foreach(var value in AssistantUserList){
				AssistantListData.Add(value.createTable());
			}
			var VipListData = new List<object> ();
			foreach (var value in VipList) {
				VipListData.Add (value.createTable ());
			}
			// Add throws ArgumentException on a repeated key, so each name can appear only once in
			// this method; text values, null included, are stored as they are.
			data.Add ("user_id",UserId.ToString ());
			data.Add ("user_key",UserKey);
			data.Add ("friend_id",FriendId);
			data.Add ("uiid",Uiid);
			data.Add ("name",Name);
			data.Add ("introduction",Introduction);
			data.Add ("birthday",Birthday);
			data.Add ("navi_character_id",NaviCharacterId);
			data.Add ("entry_date",EntryDate);
			data.Add ("old_last_login_date",OldLastLoginDate);
			data.Add ("parameter",Json.Serialize(ParameterListData));
			data.Add ("player",Json.Serialize(PlayerListData));
			data.Add ("player_model",Json.Serialize(PlayerModelListData));
			data.Add ("max_value",Json.Serialize(MaxValueListData));
			data.Add ("score",Json.Serialize(ScoreListData));
			data.Add ("currency",Currency.ToString ());
			data.Add ("gold",Gold.ToString ());
			data.Add ("friend_point",FriendPoint.ToString ());
			data.Add ("character_form_piece",CharacterFormPiece.ToString ());
			data.Add ("equipment_piece",EquipmentPiece.ToString ());
			data.Add ("gift",Json.Serialize(GiftListData));
			data.Add ("item",Json.Serialize(ItemListData));
			data.Add ("equipment",Json.Serialize(EquipmentListData));
			data.Add ("drain_tree",Json.Serialize(DrainTreeListData));
			data.Add ("character",Json.Serialize(CharacterListData));
			data.Add ("character_form",Json.Serialize(CharacterFormListData));
			data.Add ("skill",Json.Serialize(SkillListData));
			data.Add ("party",Json.Serialize(PartyListData));
			data.Add ("chat_message",Json.Serialize(ChatMessageListData));
			data.Add ("chat_stamp",Json.Serialize(ChatStampListData));
			data.Add ("login_bonus",Json.Serialize(LoginBonusList));
			data.Add ("arena_score",Json.Serialize(ArenaScoreListData));
			data.Add ("tutorial_progress",TutorialProgress.ToString ());
			data.Add ("tutorial_status",TutorialStatus.ToString ());
			data.Add ("tutorial_info_list",TutorialInfoList);
			data.Add ("premium_member",Json.Serialize(PremiumMemberListData));
			data.Add ("assistant_user_list",Json.Serialize(AssistantListData));
			data.Add ("vip",Json.Serialize(VipListData));
			data.Add ("server_date",ServerDate);
			data.Add ("battle_reset_flg",BattleResetFlg.ToString ());
			data.Add ("web_domain",WebDomain);
			data.Add ("s3_domain",S3Domain);
			return data;
		}

	}
}
