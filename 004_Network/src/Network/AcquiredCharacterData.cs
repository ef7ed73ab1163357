/*
 * Turns a list of character records, each a string-keyed dictionary, into wrappers over
 * Model.User.Character and Model.User.CharacterForm objects. Records and their forms that carry an
 * Id of 1 or more are treated as added, and those without one as gifts. The collection stores the
 * wrappers in one list, and the enumeration methods split or merge them along that line. Each
 * wrapper converts implicitly to its model object, so the enumerators yield the models themselves
 * and changes made through a wrapper show up in them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// Every ICollection member below passes straight through to PartyCharacterList, so order and
	/// duplicates follow List semantics.
	/// </summary>
	public class AcquiredCharacterData : IEnumerable, ICollection<AcquiredCharacterData.AcquiredCharacter>, IEnumerable<AcquiredCharacterData.AcquiredCharacter>
	{
		/// <summary>
		/// A character wrapper whose properties read and write the private model, apart from
		/// FormList, which it holds itself.
		/// </summary>
		public class AcquiredCharacter
		{
			private Model.User.Character Character
			{
				get;
				set;
			}

			public long? Id
			{
				get
				{
					// Any stored Id below 1 reads as null, so 0 means "no Id": stored 5 reads as
					// 5, stored 0 or -2 reads as null.
					return (this.Character.Id >= 1L) ? new long?(this.Character.Id) : null;
				}
				set
				{
					// Setting null stores 0, which the getter then reads back as null.
					this.Character.Id = ((!value.HasValue) ? 0L : value.Value);
				}
			}

			public long CharacterId
			{
				get
				{
					return this.Character.CharacterId;
				}
				set
				{
					this.Character.CharacterId = value;
				}
			}

			public long FriendlyLevel
			{
				get
				{
					return this.Character.FriendlyLevel;
				}
				set
				{
					this.Character.FriendlyLevel = value;
				}
			}

			public long FriendlyExp
			{
				get
				{
					return this.Character.FriendlyExp;
				}
				set
				{
					this.Character.FriendlyExp = value;
				}
			}

			public long UserFittingId
			{
				get
				{
					return this.Character.UserFittingId;
				}
				set
				{
					this.Character.UserFittingId = value;
				}
			}

			public List<AcquiredCharacterForm> FormList
			{
				get;
				set;
			}

			public AcquiredCharacter()
			{
				this.Character = new Model.User.Character();
			}

			/// <summary>
			/// Builds the model from the same dictionary and then reads the "form" key, which must
			/// hold a List&lt;object&gt;; any other value leaves FormList empty.
			/// </summary>
			public AcquiredCharacter(Dictionary<string, object> Param)
			{
				this.Character = new Model.User.Character(Param);
				this.FormList = new List<AcquiredCharacterForm>();
				List<object> list = ModelsUtil.ModelsHelper.TryGetValue<string, object>(Param, "form") as List<object>;
				if (list != null)
				{
					using (List<object>.Enumerator enumerator = list.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							object current = enumerator.Current;
							// Each entry is cast with as, so an entry that is not a dictionary is
							// passed on as null.
							this.FormList.Add(new AcquiredCharacterForm(current as Dictionary<string, object>));
						}
					}
				}
				// Runs after every form is built so each form is tagged with this character's Id;
				// a character without an Id stamps 0, which the forms read as null.
				using (List<AcquiredCharacterForm>.Enumerator formEnumerator = this.FormList.GetEnumerator())
				{
					while (formEnumerator.MoveNext())
					{
						AcquiredCharacterForm form = formEnumerator.Current;
						form.UserCharacterId = this.Id;
					}
				}
			}

			/// <summary>
			/// Returns the wrapped instance itself, which is what the Enumerate methods yield.
			/// </summary>
			public static implicit operator Model.User.Character(AcquiredCharacter PartyCharacter)
			{
				return PartyCharacter.Character;
			}
		}

		/// <summary>
		/// A form wrapper over Model.User.CharacterForm, with the same "below 1 reads as null" rule
		/// for its Id fields.
		/// </summary>
		public class AcquiredCharacterForm
		{
			private Model.User.CharacterForm CharacterForm
			{
				get;
				set;
			}

			public long? Id
			{
				get
				{
					return (this.CharacterForm.Id >= 1L) ? new long?(this.CharacterForm.Id) : null;
				}
				set
				{
					this.CharacterForm.Id = ((!value.HasValue) ? 0L : value.Value);
				}
			}

			public long? UserCharacterId
			{
				get
				{
					return (this.CharacterForm.UserCharacterId >= 1L) ? new long?(this.CharacterForm.UserCharacterId) : null;
				}
				set
				{
					this.CharacterForm.UserCharacterId = ((!value.HasValue) ? 0L : value.Value);
				}
			}

			public long CharacterFormId
			{
				get
				{
					return this.CharacterForm.CharacterFormId;
				}
				set
				{
					this.CharacterForm.CharacterFormId = value;
				}
			}

			public long Level
			{
				get
				{
					return this.CharacterForm.Level;
				}
				set
				{
					this.CharacterForm.Level = value;
				}
			}

			public long MaxLevel
			{
				get
				{
					return this.CharacterForm.MaxLevel;
				}
				set
				{
					this.CharacterForm.MaxLevel = value;
				}
			}

			public long LimitBreakCount
			{
				get
				{
					return this.CharacterForm.LimitBreakCount;
				}
				set
				{
					this.CharacterForm.LimitBreakCount = value;
				}
			}

			public long OldLimitBreakCount
			{
				get
				{
					return this.CharacterForm.OldLimitBreakCount;
				}
				set
				{
					this.CharacterForm.OldLimitBreakCount = value;
				}
			}

			/// <summary>
			/// Held on the wrapper, not the model, so it is lost after the implicit conversion to
			/// CharacterForm.
			/// </summary>
			public long GiftBoxFlg
			{
				get;
				set;
			}

			public long Exp
			{
				get
				{
					return this.CharacterForm.Exp;
				}
				set
				{
					this.CharacterForm.Exp = value;
				}
			}

			public long Hp
			{
				get
				{
					return this.CharacterForm.Hp;
				}
				set
				{
					this.CharacterForm.Hp = value;
				}
			}

			public long Atk
			{
				get
				{
					return this.CharacterForm.Atk;
				}
				set
				{
					this.CharacterForm.Atk = value;
				}
			}

			public long Def
			{
				get
				{
					return this.CharacterForm.Def;
				}
				set
				{
					this.CharacterForm.Def = value;
				}
			}

			public long Mdef
			{
				get
				{
					return this.CharacterForm.Mdef;
				}
				set
				{
					this.CharacterForm.Mdef = value;
				}
			}

			public long Speed
			{
				get
				{
					return this.CharacterForm.Speed;
				}
				set
				{
					this.CharacterForm.Speed = value;
				}
			}

			public long WeaponId
			{
				get
				{
					return this.CharacterForm.WeaponId;
				}
				set
				{
					this.CharacterForm.WeaponId = value;
				}
			}

			public long TopArmorId
			{
				get
				{
					return this.CharacterForm.TopArmorId;
				}
				set
				{
					this.CharacterForm.TopArmorId = value;
				}
			}

			public long BottomArmorId
			{
				get
				{
					return this.CharacterForm.BottomArmorId;
				}
				set
				{
					this.CharacterForm.BottomArmorId = value;
				}
			}

			public long HeadArmorId
			{
				get
				{
					return this.CharacterForm.HeadArmorId;
				}
				set
				{
					this.CharacterForm.HeadArmorId = value;
				}
			}

			public long BackArmorId
			{
				get
				{
					return this.CharacterForm.BackArmorId;
				}
				set
				{
					this.CharacterForm.BackArmorId = value;
				}
			}

			public string DisplayPattern
			{
				get
				{
					return this.CharacterForm.DisplayPattern;
				}
				set
				{
					this.CharacterForm.DisplayPattern = value;
				}
			}

			public long KeepFlg
			{
				get
				{
					return this.CharacterForm.KeepFlg;
				}
				set
				{
					this.CharacterForm.KeepFlg = value;
				}
			}

			public string InsertDate
			{
				get
				{
					return this.CharacterForm.InsertDate;
				}
				set
				{
					this.CharacterForm.InsertDate = value;
				}
			}

			public AcquiredCharacterForm()
			{
				this.CharacterForm = new Model.User.CharacterForm();
			}

			public AcquiredCharacterForm(Dictionary<string, object> Param)
			{
				this.CharacterForm = new Model.User.CharacterForm(Param);
				// CharacterForm must be assigned first because the default lambda reads Id: a form
				// with an Id gets 0 and one without gets 1.
				this.GiftBoxFlg = ModelsUtil.ModelsHelper.OptionallyGetValue<long>(Param, "gift_box_flg", () => this.Id.HasValue ? 0 : 1, true);
			}

			public static implicit operator Model.User.CharacterForm(AcquiredCharacterForm PartyCharacterForm)
			{
				return PartyCharacterForm.CharacterForm;
			}
		}

		/// <summary>
		/// The one backing store for the collection; readonly fixes the reference, not the
		/// contents.
		/// </summary>
		public readonly List<AcquiredCharacter> PartyCharacterList = new List<AcquiredCharacter>();

		/// <summary>
		/// Passes through to List, which reports false.
		/// </summary>
		bool ICollection<AcquiredCharacter>.IsReadOnly
		{
			get
			{
				return (this.PartyCharacterList as ICollection<AcquiredCharacter>).IsReadOnly;
			}
		}

		/// <summary>
		/// Out-of-range indexes throw as List does.
		/// </summary>
		public AcquiredCharacter this[int index]
		{
			get
			{
				return this.PartyCharacterList[index];
			}
			set
			{
				this.PartyCharacterList[index] = value;
			}
		}

		public AcquiredCharacterData()
		{
		}

		/// <summary>
		/// A null list leaves the collection empty; items that are not dictionaries reach
		/// AcquiredCharacter as null.
		/// </summary>
		public AcquiredCharacterData(List<object> Param)
		{
			if (Param == null)
			{
				return;
			}
			foreach (object item in Param)
			{
				this.PartyCharacterList.Add(new AcquiredCharacter(item as Dictionary<string, object>));
			}
		}

		/// <summary>
		/// Looks up Key in Param and casts the value to List&lt;object&gt;; a missing or non-list
		/// value yields an empty collection by way of the null check above.
		/// </summary>
		public AcquiredCharacterData(string Key, Dictionary<string, object> Param) : this(ModelsUtil.ModelsHelper.TryGetValue<string, object>(Param, Key) as List<object>)
		{
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return (this.PartyCharacterList as IEnumerable).GetEnumerator();
		}

		/// <summary>
		/// Skips characters without an Id and keeps only the first wrapper for each Id. For Ids 3,
		/// 3, 7 and null, it yields one character for 3 (the first) and one for 7.
		/// </summary>
		public IEnumerable<Model.User.Character> EnumerateAddedUserCharacters()
		{
			Dictionary<long, Model.User.Character> dictionary = new Dictionary<long, Model.User.Character>();
			foreach (AcquiredCharacter partyCharacter in this)
			{
				if (partyCharacter.Id.HasValue && !dictionary.ContainsKey(partyCharacter.Id.Value))
				{
					dictionary.Add(partyCharacter.Id.Value, partyCharacter);
				}
			}
			return dictionary.Values;
		}

		/// <summary>
		/// Unlike the character version, forms are not de-duplicated by Id; each form with an Id is
		/// yielded as it is met, grouped by its character.
		/// </summary>
		public IEnumerable<Model.User.CharacterForm> EnumerateAddedUserCharacterForms()
		{
			foreach (AcquiredCharacter PartyCharacter in this)
			{
				using (List<AcquiredCharacterForm>.Enumerator enumerator = PartyCharacter.FormList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						AcquiredCharacterForm PartyForm = enumerator.Current;
						if (PartyForm.Id.HasValue)
						{
							yield return PartyForm;
						}
					}
				}
			}
		}

		/// <summary>
		/// Yields every character without an Id, with no de-duplication, in list order.
		/// </summary>
		public IEnumerable<Model.User.Character> EnumerateGiftUserCharacters()
		{
			foreach (AcquiredCharacter PartyCharacter in this)
			{
				if (!PartyCharacter.Id.HasValue)
				{
					yield return PartyCharacter;
				}
			}
		}

		/// <summary>
		/// Yields every form without an Id, whatever the Id of its parent character.
		/// </summary>
		public IEnumerable<Model.User.CharacterForm> EnumerateGiftUserCharacterForms()
		{
			foreach (AcquiredCharacter PartyCharacter in this)
			{
				using (List<AcquiredCharacterForm>.Enumerator enumerator = PartyCharacter.FormList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						AcquiredCharacterForm PartyForm = enumerator.Current;
						if (!PartyForm.Id.HasValue)
						{
							yield return PartyForm;
						}
					}
				}
			}
		}

		/// <summary>
		/// Added characters come first, de-duplicated by Id, then all gift characters.
		/// </summary>
		public IEnumerable<Model.User.Character> EnumerateUserCharacters()
		{
			foreach (Model.User.Character Character in EnumerateAddedUserCharacters())
			{
				yield return Character;
			}
			foreach (Model.User.Character Character2 in EnumerateGiftUserCharacters())
			{
				yield return Character2;
			}
		}

		/// <summary>
		/// Yields every form of every character, with Ids or without, in list order and with no
		/// de-duplication.
		/// </summary>
		public IEnumerable<Model.User.CharacterForm> EnumerateUserCharacterForms()
		{
			foreach (AcquiredCharacter PartyCharacter in this)
			{
				using (List<AcquiredCharacterForm>.Enumerator enumerator = PartyCharacter.FormList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						AcquiredCharacterForm PartyForm = enumerator.Current;
						yield return PartyForm;
					}
				}
			}
		}

		public IEnumerator<AcquiredCharacter> GetEnumerator()
		{
			return this.PartyCharacterList.GetEnumerator();
		}

		public int Count
		{
			get
			{
				return this.PartyCharacterList.Count;
			}
		}

		public void Add(AcquiredCharacter Item)
		{
			this.PartyCharacterList.Add(Item);
		}

		public void Clear()
		{
			this.PartyCharacterList.Clear();
		}

		public bool Contains(AcquiredCharacter Item)
		{
			return this.PartyCharacterList.Contains(Item);
		}

		public void CopyTo(AcquiredCharacter[] Array, int ArrayIndex)
		{
			this.PartyCharacterList.CopyTo(Array, ArrayIndex);
		}

		public bool Remove(AcquiredCharacter Item)
		{
			return this.PartyCharacterList.Remove(Item);
		}
	}
}
