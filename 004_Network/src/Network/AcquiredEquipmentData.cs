/*
 * Builds a collection of acquired equipment entries from a server list of dictionaries; each entry
 * wraps a Model.User.Equipment plus a gift box flag. Every collection member and the indexer
 * delegate to PartyCharacterList. An entry with no Id of 1 or more counts as gift box equipment,
 * and the enumerate methods split entries on that test, yielding them as Equipment through the
 * implicit conversion.
 */
using System;
using System.Linq;
using static Model.User;
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	public class AcquiredEquipmentData :
		System.Collections.IEnumerable,
		System.Collections.Generic.ICollection<AcquiredEquipmentData.AcquiredEquipment>
	{
		/// <summary>
		/// Pairs one Equipment with a gift box flag; every stat property reads and writes straight
		/// through to the wrapped Equipment.
		/// </summary>
		public class AcquiredEquipment
		{
			public AcquiredEquipment()
			{
				Equipment = new global::Model.User.Equipment();
			}

			public AcquiredEquipment ( System.Collections.Generic.Dictionary<string, object> Param )
			{
				Equipment = new global::Model.User.Equipment(Param);
				// Runs after Equipment is parsed from Param so the fallback sees the parsed id:
				// when "gift_box_flg" is absent, id 0 gives 1 and id 42 gives 0.
				GiftBoxFlg = Param.OptionallyGetValue<long>("gift_box_flg", () => !this.Id.HasValue ? 1L : 0L);
			}
			
			private global::Model.User.Equipment Equipment
			{ get; set; }
			
			/// <summary>
			/// Ids of 1 or more come back as is, 0 or below read as null, and setting null stores
			/// 0, so id 0 and no id are the same.
			/// </summary>
			public long? Id
			{
				get { return Equipment.Id >= 1 ? (long?)Equipment.Id : null; }
				set { Equipment.Id = value.HasValue ? value.Value : 0; }
			}
			
			public long EquipmentId
			{
				get { return Equipment.EquipmentId; }
				set { Equipment.EquipmentId = value; }
			}
			
			public long Exp
			{
				get { return Equipment.Exp; }
				set { Equipment.Exp = value; }
			}
			
			public long Level
			{
				get { return Equipment.Level; }
				set { Equipment.Level = value; }
			}
			
			public long Hp
			{
				get { return Equipment.Hp; }
				set { Equipment.Hp = value; }
			}
			
			public long Atk
			{
				get { return Equipment.Atk; }
				set { Equipment.Atk = value; }
			}
			
			public long Def
			{
				get { return Equipment.Def; }
				set { Equipment.Def = value; }
			}
			
			public long Mdef
			{
				get { return Equipment.Mdef; }
				set { Equipment.Mdef = value; }
			}
			
			public long Speed
			{
				get { return Equipment.Speed; }
				set { Equipment.Speed = value; }
			}
			
			public string FirstFittingDate
			{
				get { return Equipment.FirstFittingDate; }
				set { Equipment.FirstFittingDate = value; }
			}
			
			public long FittingFlg
			{
				get { return Equipment.FittingFlg; }
				set { Equipment.FittingFlg = value; }
			}
			
			public long KeepFlg
			{
				get { return Equipment.KeepFlg; }
				set { Equipment.KeepFlg = value; }
			}
			
			public long OptionLevel
			{
				get { return Equipment.OptionLevel; }
				set { Equipment.OptionLevel = value; }
			}
			
			public string InsertDate
			{
				get { return Equipment.InsertDate; }
				set { Equipment.InsertDate = value; }
			}

			/// <summary>
			/// Gets or sets a value indicating whether this <see cref="Network.AcquiredEquipmentData+AcquiredEquipment"/> gift box flg.
			/// </summary>
			/// <value>
			/// <c>true</c> if gift box flg; otherwise, <c>false</c>.
			/// </value>
			public long GiftBoxFlg
			{ get; set; }

			/// <summary>
			/// Returns the wrapped Equipment, which the enumerate methods rely on; GiftBoxFlg is
			/// not carried over.
			/// </summary>
			public static implicit operator Equipment(AcquiredEquipment PartyCharacter)
			{ return PartyCharacter.Equipment; }

		}

		/// <summary>
		/// Readonly fixes only the list reference; callers may still change its contents.
		/// </summary>
		public readonly List<AcquiredEquipment> PartyCharacterList = new List<AcquiredEquipment>();
		
		public AcquiredEquipmentData()
		{}
		/// <summary>
		/// A null list yields an empty collection; otherwise each element becomes one entry, in
		/// order.
		/// </summary>
		public AcquiredEquipmentData(List<object> Param)
		{
			if (Param == null)
				return;

			foreach (object p in Param)
			{
				var mp = p as Dictionary<string,object>;
				this.PartyCharacterList.Add(new AcquiredEquipment(mp));
			}
		}
		/// <summary>
		/// A value under Key that isn't a List&lt;object&gt; becomes null through the as cast and
		/// leaves the collection empty.
		/// </summary>
		public AcquiredEquipmentData(string Key, Dictionary<string, object> Param) :
			this(Param.TryGetValue<string, object>(Key) as List<object>)
		{}

		#region IEnumerable implementation

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{ return PartyCharacterList.GetEnumerator(); } 

		#endregion

		#region ICollection implementation

		/// <summary>
		/// List&lt;T&gt; reports false, so the collection is writable.
		/// </summary>
		bool ICollection<AcquiredEquipmentData.AcquiredEquipment>.IsReadOnly
		{
			get { return (PartyCharacterList as ICollection<AcquiredEquipment>).IsReadOnly; }
		}

		#endregion

		/// <summary>
		/// Gets or sets the <see cref="Network.AcquiredEquipmentData"/> with the specified index.
		/// </summary>
		/// <param name='index'>
		/// Index.
		/// </param>
		public AcquiredEquipment this[int index]
		{
			get { return PartyCharacterList[index]; }
			set { PartyCharacterList[index] = value; }
		}

		/// <summary>
		/// Yields entries whose Id has a value; with ids 5, 0 and 7 it yields the first and third.
		/// </summary>
		public IEnumerable<Equipment> EnumerateAddedUserEquipments()
		{
			foreach (var e in this)
				if (e.Id.HasValue)
					yield return e;
			yield break;
		}
		/// <summary>
		/// The complement of EnumerateAddedUserEquipments: with ids 5, 0 and 7 it yields only the
		/// second, so together they cover each entry once.
		/// </summary>
		public IEnumerable<Equipment> EnumerateGiftUserEquipments()
		{
			foreach (var e in this)
				if (!e.Id.HasValue)
					yield return e;
			yield break;
		}
		/// <summary>
		/// Yields every entry in list order.
		/// </summary>
		public IEnumerable<Equipment> EnumerateUserEquipments()
		{
			foreach (var e in this)
					yield return e;
			yield break;
		}
		public System.Collections.Generic.IEnumerator<AcquiredEquipment> GetEnumerator()
		{ return PartyCharacterList.GetEnumerator(); }
		
		public int Count
		{ get { return PartyCharacterList.Count; } }

		public void Add(AcquiredEquipment Item)
		{ PartyCharacterList.Add(Item); }

		public void Clear()
		{ PartyCharacterList.Clear(); }

		public bool Contains(AcquiredEquipment Item)
		{ return PartyCharacterList.Contains(Item); }

		public void CopyTo(AcquiredEquipment[] Array, int ArrayIndex)
		{ PartyCharacterList.CopyTo(Array, ArrayIndex); }

		public bool Remove(AcquiredEquipment Item)
		{ return PartyCharacterList.Remove(Item); }
	}
}
