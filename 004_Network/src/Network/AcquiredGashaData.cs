/*
 * Turns a gacha result into one ordered list of acquired items. Each discharge entry is paired
 * with a matching equipment or character form taken from working copies of the input lists. A
 * matched entry is removed from its copy, so a second discharge with the same id takes the next
 * matching instance. A discharge with no match gets a new level-1 placeholder. Input entries that
 * no discharge claimed are appended after the discharge-ordered ones. The collection interface
 * forwards every call to GashaList.
 */
using UnityEngine;
using Model;
using static Model.User;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Network
{
	public class AcquiredGashaData :IEnumerable ,ICollection<AcquiredGashaData.AcquiredData>
	{
		/// <summary>
		/// The reference is readonly, but its contents can still change through Add, Remove, Clear
		/// and the indexer.
		/// </summary>
		public readonly List<AcquiredData> GashaList = new List<AcquiredData>();

		public AcquiredGashaData()
		{
		}

		/// <summary>
		/// A null argument counts as an empty list. Example: discharges [equip 10, equip 10, form
		/// 5] with equipments [10, 20] give equip 10 (input), equip 10 (new, level 1), form 5 (new,
		/// level 1), then equip 20.
		/// </summary>
		public AcquiredGashaData(List<Model.User.Equipment> equipments, List<Model.User.CharacterForm> characterForms, List<GashaDischarge> gashaDischarges)
		{
			GashaList = new List<AcquiredData>();
			// Matches are removed from these copies, not from the caller's lists, and whatever
			// remains afterwards becomes the trailing entries.
			List<Model.User.Equipment> tempEquipments = new List<Model.User.Equipment>();
			List<Model.User.CharacterForm> tempCharacterForms = new List<Model.User.CharacterForm>();
			List<GashaDischarge> tempGashaDischarges = new List<GashaDischarge>();
			
			if(equipments != null){
				tempEquipments.AddRange(equipments);
			}
			
			if(characterForms != null){
				tempCharacterForms.AddRange(characterForms);
			}
			
			if(gashaDischarges != null){
				tempGashaDischarges.AddRange(gashaDischarges);
			}
			
			if(tempGashaDischarges.Count > 0){
				for(int i = 0; i < tempGashaDischarges.Count; i++){
					AcquiredData acquiredData = null;
					GashaDischarge gashaDischarge = tempGashaDischarges[i];
					
					// 装備品
					if(gashaDischarge.Type == 3L)
					{
						// Linear search for the first instance with the same id. The break after
						// RemoveAt is required because removal shifts the later indexes.
						for(int j = 0; j < tempEquipments.Count; j++){
							if(tempEquipments[j].EquipmentId == gashaDischarge.ObjectId){
								acquiredData = new AcquiredData(tempEquipments[j]);
								tempEquipments.RemoveAt(j);
								break;
							}
						}
						
						// データが無い場合(ガシャ確定用に作る)
						if(acquiredData == null){
							// Only the id and a level of 1 are set on the placeholder.
							Model.User.Equipment userEquipment = new Model.User.Equipment();
							userEquipment.EquipmentId = gashaDischarge.ObjectId;
							userEquipment.Level = 1;
							acquiredData = new AcquiredData(userEquipment);
						}
					}
					
					// ゴブリン
					else if(gashaDischarge.Type == 4L)
					{
						for(int j = 0; j < tempCharacterForms.Count; j++){
							if(tempCharacterForms[j].CharacterFormId == gashaDischarge.ObjectId){
								acquiredData = new AcquiredData(tempCharacterForms[j]);
								tempCharacterForms.RemoveAt(j);
								break;
							}
						}
						
						// データが無い場合(ガシャ確定用に作る)
						if(acquiredData == null){
							Model.User.CharacterForm userCharacterForm = new Model.User.CharacterForm();
							userCharacterForm.CharacterFormId = gashaDischarge.ObjectId;
							userCharacterForm.Level = 1;
							acquiredData = new AcquiredData(userCharacterForm);
						}
					}
					
					// acquiredData stays null only when Type is neither 3 nor 4, so such
					// discharges add nothing.
					if(acquiredData != null){
						Add(acquiredData);
					}
				}
			}
			
			// 重複したものを後ろに回す
			tempEquipments.ForEach((x) => Add(new AcquiredData(x)));
			// Leftover equipments are appended before leftover character forms, each in input
			// order.
			tempCharacterForms.ForEach((x) => Add(new AcquiredData(x)));
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GashaList.GetEnumerator();
		}

		bool System.Collections.Generic.ICollection<AcquiredData>.IsReadOnly
		{
			get {
				return ((ICollection<AcquiredData>)GashaList).IsReadOnly;
			}
		}

		public AcquiredData this[int index]
		{
			get {
				return this.GashaList[index];
			}
			set {
				this.GashaList[index] = value;
			}
		}

		/// <summary>
		/// Yields lazily through GetEnumerator, so changing GashaList while iterating makes the
		/// List enumerator throw.
		/// </summary>
		public IEnumerable<AcquiredData> EnumerateAddedDatas ()
		{
			foreach (var e in this) {
				yield return e;
			}
		}

		public IEnumerator<AcquiredData> GetEnumerator(){
			return GashaList.GetEnumerator();
		}

		public int Count{
			get{
				return GashaList.Count;
			}
		}

		public void Add(AcquiredData Item){
			GashaList.Add (Item);
		}

		public void Clear(){
			GashaList.Clear ();
		}

		public bool Contains(AcquiredData Item){
			return GashaList.Contains (Item);
		}

		public void CopyTo(AcquiredData[] Array, int ArrayIndex){
			GashaList.CopyTo (Array, ArrayIndex);
		}
		
		public bool Remove(AcquiredData Item){
			return GashaList.Remove (Item);
		}

		/// <summary>
		/// Each item holds exactly one kind of object, set by the constructor that built it; the
		/// other kind stays null.
		/// </summary>
		public class AcquiredData
		{
			public AcquiredData(Model.User.Equipment userEquipment)
			{
				Equipment = userEquipment;
			}

			public AcquiredData(Model.User.CharacterForm userCharacterForm)
			{
				CharacterForm = userCharacterForm;
			}

			private Model.User.Equipment Equipment{ get; set;}
			private Model.User.CharacterForm CharacterForm{ get; set;}

			/// <summary>
			/// Use these checks before converting, because converting to the kind that is not held
			/// yields null.
			/// </summary>
			public bool HasEquipment ()
			{
				return Equipment != null;
			}

			public bool HasCharacterForm ()
			{
				return CharacterForm != null;
			}
			
			/// <summary>
			/// Converting a null AcquiredData throws NullReferenceException, because data.Equipment
			/// is read unguarded.
			/// </summary>
			public static implicit operator Model.User.Equipment(AcquiredData data){
				return data.Equipment;
			}
			
			public static implicit operator Model.User.CharacterForm(AcquiredData data){
				return data.CharacterForm;
			}
		}
	}
}
