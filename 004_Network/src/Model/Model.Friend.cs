/*
 * Converts a friend's profile between a key/value map, a column list for the local table, and a
 * string dictionary. The profile covers ids, rank, character and equipment ids, stats, message
 * dates and a flag, and a list of party skills. Scalar fields follow one pattern: longs are
 * written as decimal text and parsed back, and strings are copied as they are. The party skill
 * list is the one nested value. Each User.Skill is turned into a dictionary by its createTable,
 * the list is encoded as one JSON array string with MiniJSON, and deserialize decodes that string
 * and rebuilds each skill. The table is keyed on user_id rather than id.
 */
namespace Model
{
	#region using

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityLibs;

	#endregion

	/// <summary>
	/// フレンド情報
	/// </summary>
	public class Friend : ModelBase
	{
        #region field

        /// <summary>
        /// All fields except the skill list are scalar longs or strings with no validation.
        /// </summary>
        private long id;
        private long userId;
        private string name;
        private string introduction;
        private long rank;
        private long characterId;
        private long userCharacterId;
        private long characterFormId;
        private long userCharacterFormId;
        private long userCharacterFormLevel;
        private long equipmentId;
        private long userEquipmentId;
        private long titleId;
        private long hp;
        private long atk;
        private long def;
        private long mdef;
        private long speed;
        /// <summary>
        /// The date fields are kept as strings and never parsed, so their format is whatever the
        /// source supplied.
        /// </summary>
        private string sendMessageDate;
        /// <summary>
        /// Held as a long and stored as text like the other numbers.
        /// </summary>
        private long isNewMessage;
        private string lastAccessDate;
        /// <summary>
        /// Null on a new instance until createFriend or deserialize assigns a list; serialize and
        /// createTable iterate it, so it must be set first.
        /// </summary>
        private List<User.Skill> partyActiveSkill;

        #endregion

        #region property

        /// <summary>
        /// テーブル名
        /// </summary>
        public override string TableName
		{
			get
			{
				return Constants.TableName;
			}
		}
        public long Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
        public long UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        public string Introduction
        {
            get
            {
                return this.introduction;
            }
            set
            {
                this.introduction = value;
            }
        }
        public long Rank
        {
            get
            {
                return this.rank;
            }
            set
            {
                this.rank = value;
            }
        }
        public long CharacterId
        {
            get
            {
                return this.characterId;
            }
            set
            {
                this.characterId = value;
            }
        }
        public long UserCharacterId
        {
            get
            {
                return this.userCharacterId;
            }
            set
            {
                this.userCharacterId = value;
            }
        }
        public long CharacterFormId
        {
            get
            {
                return this.characterFormId;
            }
            set
            {
                this.characterFormId = value;
            }
        }
        public long UserCharacterFormId
        {
            get
            {
                return this.userCharacterFormId;
            }
            set
            {
                this.userCharacterFormId = value;
            }
        }
        public long UserCharacterFormLevel
        {
            get
            {
                return this.userCharacterFormLevel;
            }
            set
            {
                this.userCharacterFormLevel = value;
            }
        }
        public long EquipmentId
        {
            get
            {
                return this.equipmentId;
            }
            set
            {
                this.equipmentId = value;
            }
        }
        public long UserEquipmentId
        {
            get
            {
                return this.userEquipmentId;
            }
            set
            {
                this.userEquipmentId = value;
            }
        }
        public long TitleId
        {
            get
            {
                return this.titleId;
            }
            set
            {
                this.titleId = value;
            }
        }
        public long Hp
        {
            get
            {
                return this.hp;
            }
            set
            {
                this.hp = value;
            }
        }
        public long Atk
        {
            get
            {
                return this.atk;
            }
            set
            {
                this.atk = value;
            }
        }
        public long Def
        {
            get
            {
                return this.def;
            }
            set
            {
                this.def = value;
            }
        }
        public long Mdef
        {
            get
            {
                return this.mdef;
            }
            set
            {
                this.mdef = value;
            }
        }
        public long Speed
        {
            get
            {
                return this.speed;
            }
            set
            {
                this.speed = value;
            }
        }
        public string SendMessageDate
        {
            get
            {
                return this.sendMessageDate;
            }
            set
            {
                this.sendMessageDate = value;
            }
        }
        public long IsNewMessage
        {
            get
            {
                return this.isNewMessage;
            }
            set
            {
                this.isNewMessage = value;
            }
        }
        public string LastAccessDate
        {
            get
            {
                return this.lastAccessDate;
            }
            set
            {
                this.lastAccessDate = value;
            }
        }
        public List<User.Skill> PartyActiveSkill
        {
            get
            {
                return this.partyActiveSkill;
            }
            set
            {
                this.partyActiveSkill = value;
            }
        }
        #endregion

        #region method
		
		/// <summary>
		/// 全項目のインスタンス生成
		/// </summary>
		/// <param name="param">Parameter.</param>
		public static Friend createFriend(IDictionary<string, object> param)
		{
			var instance = new Friend ();
			// Scalars use TryGetValue plus Convert, so a null value gives 0 for longs; for example
			// "12" or 12 for rank both give 12.
			instance.Id = Convert.ToInt64(param.TryGetValue("id"));
			instance.UserId = Convert.ToInt64(param.TryGetValue("user_id"));
			instance.Name = Convert.ToString(param.TryGetValue("name"));
			instance.Introduction = Convert.ToString(param.TryGetValue("introduction"));
			instance.Rank = Convert.ToInt64(param.TryGetValue("rank"));
			instance.CharacterId = Convert.ToInt64(param.TryGetValue("character_id"));
			instance.UserCharacterId = Convert.ToInt64(param.TryGetValue("user_character_id"));
			instance.CharacterFormId = Convert.ToInt64(param.TryGetValue("character_form_id"));
			instance.UserCharacterFormId = Convert.ToInt64(param.TryGetValue("user_character_form_id"));
			instance.UserCharacterFormLevel = Convert.ToInt64(param.TryGetValue("user_character_form_level"));
			instance.EquipmentId = Convert.ToInt64(param.TryGetValue("equipment_id"));
			instance.UserEquipmentId = Convert.ToInt64(param.TryGetValue("user_equipment_id"));
			instance.TitleId = Convert.ToInt64(param.TryGetValue("title_id"));
			instance.Hp = Convert.ToInt64(param.TryGetValue("hp"));
			instance.Atk = Convert.ToInt64(param.TryGetValue("atk"));
			instance.Def = Convert.ToInt64(param.TryGetValue("def"));
			instance.Mdef = Convert.ToInt64(param.TryGetValue("mdef"));
			instance.Speed = Convert.ToInt64(param.TryGetValue("speed"));
			instance.SendMessageDate = Convert.ToString(param.TryGetValue("send_message_date"));
			instance.IsNewMessage = Convert.ToInt64(param.TryGetValue("is_new_message"));
			instance.LastAccessDate = Convert.ToString(param.TryGetValue("last_access_date"));
			// A new list is built each time, so a repeated call replaces the skills rather than
			// appending to them.
			instance.PartyActiveSkill = new List<User.Skill>();
			// Unlike the scalar keys, this one is read with the indexer and cast with as: its
			// value must be a List<Object>, because any other type makes as yield null and the
			// foreach throws NullReferenceException.
			foreach(var val in param["party_active_skill"] as List<Object>) {
				// Each element is expected to be a Dictionary<string, object>; an element of
				// another type reaches the User.Skill constructor as null.
				instance.PartyActiveSkill.Add(new User.Skill((IDictionary<string, object>)(val as Dictionary<string, object>)));
			}
			return instance;
		}

        /// <summary>
        /// スキーマ
        /// </summary>
        /// <param name="Param">Parameter.</param>
        protected override void setSchema(List<UnityLibs.Schema> Param)
		{
			var list = new List<UnityLibs.Schema>();
			list.Add(new Schema("TEXT", "id", new Schema.Attribute[0]));
			// user_id, not id, is the primary-key column of this table.
			list.Add(new Schema("TEXT", "user_id", new Schema.Attribute[] { Schema.Attribute.Primary_Key }));
			list.Add(new Schema("TEXT", "name", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "introduction", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "rank", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "character_id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "user_character_id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "character_form_id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "user_character_form_id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "user_character_form_level", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "equipment_id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "user_equipment_id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "title_id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "hp", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "atk", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "def", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "mdef", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "speed", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "send_message_date", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "is_new_message", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "last_access_date", new Schema.Attribute[0]));
			// The whole skill list fits in this one TEXT column as a JSON array string.
			list.Add(new Schema("TEXT", "party_active_skill", new Schema.Attribute[0]));

			base.setSchema (list);
		}

        /// <summary>
        /// 全項目のシリアライズならこのメソッドでおｋ
        /// </summary>
        public override List<Column> serialize()
		{
			// Each skill's createTable dictionary is collected here, so two skills become a
			// two-element list that MiniJSON encodes as "[{...},{...}]".
			var PartyActiveSkillJson = new List<Object>();
			foreach(var val in this.PartyActiveSkill) {
				PartyActiveSkillJson.Add(val.createTable());
			}
			// Longs are written with ToString and strings are passed as they are; the last column
			// holds the JSON text built above rather than a scalar.
			var list = new List<Column> {
				new Column("id", Id.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("user_id", UserId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("name", Name, Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("introduction", Introduction, Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("rank", Rank.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("character_id", CharacterId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("user_character_id", UserCharacterId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("character_form_id", CharacterFormId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("user_character_form_id", UserCharacterFormId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("user_character_form_level", UserCharacterFormLevel.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("equipment_id", EquipmentId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("user_equipment_id", UserEquipmentId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("title_id", TitleId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("hp", Hp.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("atk", Atk.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("def", Def.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("mdef", Mdef.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("speed", Speed.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("send_message_date", SendMessageDate, Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("is_new_message", IsNewMessage.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("last_access_date", LastAccessDate, Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("party_active_skill", MiniJSON.Json.Serialize(PartyActiveSkillJson), Column.ConditionType.None, Column.ConjuctionType.None)
			};
			return base.serialize(list);
		}

        /// <summary>
        /// デシリアライズ 実装だけはしとこう
        /// </summary>
        /// <param name="param">Parameter.</param>
        public override void deserialize(Hashtable param)
		{
            base.deserialize (param);
			// Each numeric value must be a decimal string, which is the form serialize writes; a
			// missing key or a non-string value throws.
			this.Id = Int64.Parse((String)param["id"]);
			this.UserId = Int64.Parse((String)param["user_id"]);
			this.Name = (String)param["name"];
			this.Introduction = (String)param["introduction"];
			this.Rank = Int64.Parse((String)param["rank"]);
			this.CharacterId = Int64.Parse((String)param["character_id"]);
			this.UserCharacterId = Int64.Parse((String)param["user_character_id"]);
			this.CharacterFormId = Int64.Parse((String)param["character_form_id"]);
			this.UserCharacterFormId = Int64.Parse((String)param["user_character_form_id"]);
			this.UserCharacterFormLevel = Int64.Parse((String)param["user_character_form_level"]);
			this.EquipmentId = Int64.Parse((String)param["equipment_id"]);
			this.UserEquipmentId = Int64.Parse((String)param["user_equipment_id"]);
			this.TitleId = Int64.Parse((String)param["title_id"]);
			this.Hp = Int64.Parse((String)param["hp"]);
			this.Atk = Int64.Parse((String)param["atk"]);
			this.Def = Int64.Parse((String)param["def"]);
			this.Mdef = Int64.Parse((String)param["mdef"]);
			this.Speed = Int64.Parse((String)param["speed"]);
			this.SendMessageDate = (String)param["send_message_date"];
			this.IsNewMessage = Int64.Parse((String)param["is_new_message"]);
			this.LastAccessDate = (String)param["last_access_date"];
			// Rebuilt from scratch after base.deserialize, so skills from any earlier state are
			// dropped.
			this.PartyActiveSkill = new List<User.Skill>();
			// The stored text must be a JSON array: MiniJSON returns List<Object> for an array,
			// and any other result makes as yield null and the loop throw.
			foreach(var val in MiniJSON.Json.Deserialize((String)param["party_active_skill"]) as List<Object>) {
				var model = new User.Skill();
				// Each array element arrives from MiniJSON as a Dictionary<string, object> and is
				// applied to a fresh User.Skill through its own deserialize.
				model.deserialize(val as Dictionary<string, object>);
				this.PartyActiveSkill.Add(model);
			}
		}

        #endregion

        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> table = new Dictionary<string, object>();

			// The skill JSON is built the same way as in serialize, so both outputs carry
			// identical party_active_skill text.
			var PartyActiveSkillJson = new List<Object>();
			foreach(var val in this.PartyActiveSkill) {
				PartyActiveSkillJson.Add(val.createTable());
			}
			table.Add("id", this.Id.ToString());
			table.Add("user_id", this.UserId.ToString());
			table.Add("name", this.Name);
			table.Add("introduction", this.Introduction);
			table.Add("rank", this.Rank.ToString());
			table.Add("character_id", this.CharacterId.ToString());
			table.Add("user_character_id", this.UserCharacterId.ToString());
			table.Add("character_form_id", this.CharacterFormId.ToString());
			table.Add("user_character_form_id", this.UserCharacterFormId.ToString());
			table.Add("user_character_form_level", this.UserCharacterFormLevel.ToString());
			table.Add("equipment_id", this.EquipmentId.ToString());
			table.Add("user_equipment_id", this.UserEquipmentId.ToString());
			table.Add("title_id", this.TitleId.ToString());
			table.Add("hp", this.Hp.ToString());
			table.Add("atk", this.Atk.ToString());
			table.Add("def", this.Def.ToString());
			table.Add("mdef", this.Mdef.ToString());
			table.Add("speed", this.Speed.ToString());
			table.Add("send_message_date", this.SendMessageDate);
			table.Add("is_new_message", this.IsNewMessage.ToString());
			table.Add("last_access_date", this.LastAccessDate);
			// Stored as a JSON string, not a nested list, which keeps every value in this
			// dictionary a string.
			table.Add("party_active_skill", MiniJSON.Json.Serialize(PartyActiveSkillJson));

            return table;
        }

        public static class Constants
        {
            /// <summary>
            /// The name of the local table that holds friend records, returned by TableName.
            /// </summary>
            public const string TableName = "friend";
        }
    }

}
