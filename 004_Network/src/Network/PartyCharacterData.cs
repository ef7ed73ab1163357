/*
 * Parses a network list of character dictionaries into PartyCharacter wrappers, each holding a
 * Character model plus a list of wrapped CharacterForm models. The parsed characters sit in a
 * public list, exposed through list-forwarding collection members and an indexer. Two helpers give
 * back the underlying models: characters deduplicated by Id, and every form in a flat sequence.
 * Implicit conversions unwrap each wrapper to the model instance it holds, so edits made through a
 * wrapper's properties show up in the returned models.
 */
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using static Model.User;

namespace Network
{
    /**
     * PartyCharacterClass
     */
    public class PartyCharacterData : IEnumerable, ICollection<PartyCharacterData.PartyCharacter>
    {
        /// <summary>
        /// The Character is private, so it is reached only through the forwarding properties below
        /// or the implicit conversion.
        /// </summary>
        public class PartyCharacter
        {
            private Character Character { get; set; }
            public PartyCharacter()
            {
                // Both constructors set FormList, so it is never null right after construction.
                Character = new Character();
                FormList = new List<PartyCharacterForm>();
            }

            public PartyCharacter(Dictionary<string, object> Param)
            {
                Character = new Character(Param);
                FormList = new List<PartyCharacterForm>();
                // A "form" value that is not a List<object> leaves FormList empty.
                List<object> FormParam = Param.TryGetValue("form") as List<object>;
                if (FormParam != null)
                {
                    foreach (object item in FormParam)
                    {
                        FormList.Add(new PartyCharacterForm(item as Dictionary<string, object>));
                    }
                }
                // Runs after Character is built, since it reads Id from it; each form's
                // UserCharacterId is overwritten with the owner's Id, e.g. Id 42 gives every form
                // UserCharacterId 42. A later change to Id does not reach the forms.
                foreach (PartyCharacterForm Form in FormList)
                {
                    Form.UserCharacterId = Id;
                }
            }

            public long Id
            {
                get { return Character.Id; }
                set { Character.Id = value; }
            }

            public long CharacterId
            {
                get { return Character.CharacterId; }
                set { Character.CharacterId = value; }
            }

            public long FriendlyLevel
            {
                get { return Character.FriendlyLevel; }
                set { Character.FriendlyLevel = value; }
            }

            public long FriendlyExp
            {
                get { return Character.FriendlyExp; }
                set { Character.FriendlyExp = value; }
            }

            public long UserFittingId
            {
                get { return Character.UserFittingId; }
                set { Character.UserFittingId = value; }
            }

            public List<PartyCharacterForm> FormList { get; set; }

            public static implicit operator Character(PartyCharacter PartyCharacter)
            {
                // Returns the wrapped instance itself; converting a null PartyCharacter throws
                // NullReferenceException.
                return PartyCharacter.Character;
            }
        }

        /// <summary>
        /// Wraps a CharacterForm the same way PartyCharacter wraps a Character: properties forward
        /// reads and writes to it.
        /// </summary>
        public class PartyCharacterForm
        {
            private CharacterForm CharacterForm { get; set; }
            public PartyCharacterForm()
            {
                CharacterForm = new CharacterForm();
            }
            public PartyCharacterForm(Dictionary<string, object> Param)
            {
                CharacterForm = new CharacterForm(Param);
            }

            public long Id
            {
                get { return CharacterForm.Id; }
                set { CharacterForm.Id = value; }
            }

            public long UserCharacterId
            {
                get { return CharacterForm.UserCharacterId; }
                set { CharacterForm.UserCharacterId = value; }
            }

            public long CharacterFormId
            {
                get { return CharacterForm.CharacterFormId; }
                set { CharacterForm.CharacterFormId = value; }
            }

            public long Level
            {
                get { return CharacterForm.Level; }
                set { CharacterForm.Level = value; }
            }

            public long MaxLevel
            {
                get { return CharacterForm.MaxLevel; }
                set { CharacterForm.MaxLevel = value; }
            }

            public long LimitBreakCount
            {
                get { return CharacterForm.LimitBreakCount; }
                set { CharacterForm.LimitBreakCount = value; }
            }

            public long OldLimitBreakCount
            {
                get { return CharacterForm.OldLimitBreakCount; }
                set { CharacterForm.OldLimitBreakCount = value; }
            }

            public long Exp
            {
                get { return CharacterForm.Exp; }
                set { CharacterForm.Exp = value; }
            }

            public long Hp
            {
                get { return CharacterForm.Hp; }
                set { CharacterForm.Hp = value; }
            }

            public long Atk
            {
                get { return CharacterForm.Atk; }
                set { CharacterForm.Atk = value; }
            }

            public long Def
            {
                get { return CharacterForm.Def; }
                set { CharacterForm.Def = value; }
            }

            public long Mdef
            {
                get { return CharacterForm.Mdef; }
                set { CharacterForm.Mdef = value; }
            }

            public long Speed
            {
                get { return CharacterForm.Speed; }
                set { CharacterForm.Speed = value; }
            }

            public long WeaponId
            {
                get { return CharacterForm.WeaponId; }
                set { CharacterForm.WeaponId = value; }
            }

            public long TopArmorId
            {
                get { return CharacterForm.TopArmorId; }
                set { CharacterForm.TopArmorId = value; }
            }

            public long BottomArmorId
            {
                get { return CharacterForm.BottomArmorId; }
                set { CharacterForm.BottomArmorId = value; }
            }

            public long HeadArmorId
            {
                get { return CharacterForm.HeadArmorId; }
                set { CharacterForm.HeadArmorId = value; }
            }

            public long BackArmorId
            {
                get { return CharacterForm.BackArmorId; }
                set { CharacterForm.BackArmorId = value; }
            }

            public string DisplayPattern
            {
                get { return CharacterForm.DisplayPattern; }
                set { CharacterForm.DisplayPattern = value; }
            }

            public long KeepFlg
            {
                get { return CharacterForm.KeepFlg; }
                set { CharacterForm.KeepFlg = value; }
            }

            public string InsertDate
            {
                get { return CharacterForm.InsertDate; }
                set { CharacterForm.InsertDate = value; }
            }

            public static implicit operator CharacterForm(PartyCharacterForm PartyCharacterForm)
            {
                // Gives back the wrapped CharacterForm instance, so EnumerateUserCharacterForms
                // yields the live models.
                return PartyCharacterForm.CharacterForm;
            }
        }

        /// <summary>
        /// The reference is readonly but the list is public and mutable, so code outside the class
        /// can change the contents directly.
        /// </summary>
        public readonly List<PartyCharacter> PartyCharacterList = new List<PartyCharacter>();

        public PartyCharacterData()
        {

        }

        public PartyCharacterData(List<object> Param)
        {
            // A null list gives an empty collection instead of an error.
            if (Param == null)
            {
                return;
            }
            foreach (object item in Param)
            {
                // Items that are not dictionaries reach PartyCharacter's constructor as null.
                PartyCharacterList.Add(new PartyCharacter(item as Dictionary<string, object>));
            }
        }
        /// <summary>
        /// When the value under Key is not a List&lt;object&gt;, the cast gives null and the
        /// collection stays empty.
        /// </summary>
        public PartyCharacterData(string Key, Dictionary<string, object> Param) : this(Param.TryGetValue(Key) as List<object>) {}
        IEnumerator IEnumerable.GetEnumerator()
        {
            return PartyCharacterList.GetEnumerator();
        }
        /// <summary>
        /// Forwards to List&lt;T&gt;, which reports false.
        /// </summary>
        bool ICollection<PartyCharacter>.IsReadOnly{ get { return ((ICollection<PartyCharacter>)PartyCharacterList).IsReadOnly; } }
        public PartyCharacter this[int index]
        {
            get { return PartyCharacterList[index];}
            set { PartyCharacterList[index] = value; }
        }

        /// <summary>
        /// Built eagerly when called: the first character with each Id wins, so Ids 5, 7, 5 give
        /// two Characters, and the second Id-5 entry is dropped.
        /// </summary>
        public IEnumerable<Character> EnumerateUserCharacters()
        {
            Dictionary<long, Character> Map = new Dictionary<long, Character>();
            foreach (PartyCharacter Character in this)
            {
                if (!Map.ContainsKey(Character.Id))
                {
                    // The implicit conversion stores the wrapped Character, not the
                    // PartyCharacter.
                    Map.Add(Character.Id, Character);
                }
            }
            return Map.Values;
        }

        /// <summary>
        /// Deferred: nothing is read until enumeration, and forms are not deduplicated, so a
        /// character listed twice yields its forms twice. Changing PartyCharacterList during
        /// enumeration makes the list enumerator throw.
        /// </summary>
        public IEnumerable<CharacterForm> EnumerateUserCharacterForms()
        {
            foreach (PartyCharacter Character in this)
            {
                foreach (PartyCharacterForm Form in Character.FormList)
                {
                    yield return Form;
                }
            }
        }

        public IEnumerator<PartyCharacter> GetEnumerator()
        {
            return PartyCharacterList.GetEnumerator();
        }

        public int Count { get { return PartyCharacterList.Count; } }

        public void Add(PartyCharacter Item)
        {
            PartyCharacterList.Add(Item);
        }

        public void Clear()
        {
            PartyCharacterList.Clear();
        }

        /// <summary>
        /// PartyCharacter does not override Equals, so this compares references, not Ids.
        /// </summary>
        public bool Contains(PartyCharacter Item)
        {
            return PartyCharacterList.Contains(Item);
        }

        public void CopyTo(PartyCharacter[] Array, int ArrayIndex)
        {
            PartyCharacterList.CopyTo(Array, ArrayIndex);
        }

        public bool Remove(PartyCharacter Item)
        {
            // Removes only the first matching reference and returns false if none is found.
            return PartyCharacterList.Remove(Item);
        }
    }
}
