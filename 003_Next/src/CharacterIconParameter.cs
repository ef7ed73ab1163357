namespace Next
{
	/// <summary>What a character's face icon shows: its illustration, level, and leader and friend marks.</summary>
	public class CharacterIconParameter
	{
		public string IllustNo { get; private set; }

		public long Level { get; private set; }

		public bool IsLeader { get; private set; }

		public bool IsFriend { get; private set; }

		public Model.Master.ParsedCharacterForm Form { get; private set; }

		public CharacterIconParameter SetUnitData(Model.Master.ParsedCharacterForm form, Model.User.CharacterForm formStatus)
		{
			Form = form;
			IllustNo = form.IconImageId;
			Level = formStatus.Level;
			return this;
		}

		/// <summary>Another user's character: its illustration (the detail holds no form level).</summary>
		public CharacterIconParameter SetUnitData(Model.Master.ParsedCharacterForm form, Model.UserDetail.Character character)
		{
			Form = form;
			IllustNo = form.IconImageId;
			return this;
		}

		public CharacterIconParameter SetLeader(bool isLeader)
		{
			IsLeader = isLeader;
			return this;
		}

		public CharacterIconParameter SetFriend(bool isFriend)
		{
			IsFriend = isFriend;
			return this;
		}

		public void Set(CharacterIconParameter other)
		{
			Form = other.Form;
			IllustNo = other.IllustNo;
			Level = other.Level;
			IsLeader = other.IsLeader;
			IsFriend = other.IsFriend;
		}
	}
}
