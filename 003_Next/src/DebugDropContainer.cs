/*
 * A debug singleton that keeps a serialized list of drop entries, filled one entry at a time
 * through AddDropItem and emptied with ClearDropItem; the nested Traits class supplies the
 * GameObject name to the Singleton base.
 */
using System.Collections.Generic;
using UnityEngine;
using Bellero;

namespace Next
{
	public class DebugDropContainer : Singleton<DebugDropContainer,DebugDropContainer.Traits>
	{
		public sealed class Traits : BasicTraits
		{
			public override string GameObjectName
			{
				get
				{
					return "DebugDropContainer";
				}
			}
		}

		[SerializeField]
		private List<DropInfo> dropItemList = new List<DropInfo>();
		
		public List<DropInfo> DropItemList
		{
			get { return this.dropItemList; }
			set { this.dropItemList = value; }
		}

		public void AddDropItem( string id, int type, int category, int count = 1 )
		{
			// The integer category is cast to DropItemType as it is given.
			this.DropItemList.Add( new DropInfo( id, type, (Constant.DropItemType)category, count ) );
		}
		public void ClearDropItem()
		{
			this.DropItemList.Clear();
		}

		[System.Serializable]
		public class DropInfo
		{
			public long id;
			public int type;
			public int count = 1;
			public Constant.DropItemType category = Constant.DropItemType.CrystalBall;

			public DropInfo( string id, int type, Constant.DropItemType category, int count = 1 )
			{
				// long.Parse throws if id is null or is not a whole number that fits in a long,
				// for example "12a".
				this.id = long.Parse( id );
				this.type = type;
				this.count = count;
				this.category = category;
			}
		}
	}
}
