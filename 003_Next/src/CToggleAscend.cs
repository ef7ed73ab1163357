/*
 * Ties a toggle to the ascending flag that SortSettings stores for sortPlace. With bSlave set, the
 * toggle stands for descending, because both the Ascending property and Update invert the flag for
 * it.
 */
namespace Next
{
	using UnityEngine;
	
	public class CToggleAscend : MonoBehaviour
	{
		public	SortPlace	sortPlace;
		[SerializeField] UIToggle	 tgl;
		[SerializeField] bool		 bSlave = false;
	
		bool	Ascending
		{
			get
			{
				if (!bSlave)
				{
					return SortSettings.getAscending(sortPlace);
				}
				else
				{
					return !SortSettings.getAscending(sortPlace);
				}
			}
			set
			{
				if (!bSlave)
				{
					SortSettings.setAscending(sortPlace, value);
				}
				else
				{
					SortSettings.setAscending(sortPlace, !value);
				}
			}
		}
			
		void Awake()
		{
			tgl = this.GetComponent<UIToggle>();
		}
		
		void Start()
		{
			ChangeCaption();
		}
		
		void ChangeCaption()
		{
			if (!bSlave)
			{
				if (Ascending)
				{
					this.GetComponent<UIToggle>().value = true;
				}
			}
			else
			{
				if (Ascending)
				{
					this.GetComponent<UIToggle>().value = true;
				}
			}
		}
	
		public void OnClick()
		{
			Ascending = this.GetComponent<UIToggle>().value;
		}
	
		/// <summary>
		/// Each frame turns this toggle on when the stored direction matches its role: the master
		/// when ascending and the slave when descending. It never turns the toggle off.
		/// </summary>
		void Update()
		{
			if (SortSettings.getAscending(sortPlace))
			{
				if (!bSlave)
				{
					tgl.value = true;
				}
			}
			if (!SortSettings.getAscending(sortPlace))
			{
				if (bSlave)
				{
					tgl.value = true;
				}
			}
		}
	}
}
