/*
 * Builds the scrollable list of track rows: Set stores the data and clears ReadyFlag, and Update
 * then starts setList, which clones the row template once per entry under the grid, waits for the
 * children, lays out the grid and raises ReadyFlag. Row count and lookup both read the grid's
 * children.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public class JukeboxList : MonoBehaviour
	{
		[SerializeField]
		private JukeboxLabel soundLabelObject;

		[SerializeField]
		private UIScrollView soundScrollView;

		[SerializeField]
		private UIGrid soundListRoot;

		private List<JukeboxData> jukeboxData;

		public bool ReadyFlag
		{
			get;
			private set;
		}

		private void Awake()
		{
			ReadyFlag = false;
		}

		private void Update()
		{
			if(ReadyFlag == false && jukeboxData != null)
			{
				StartCoroutine(setList());
			}
		}

		/// <summary>
		/// Disable
		/// </summary>
		private void OnDisable()
		{
			// Rows are destroyed but the data is kept, so Update rebuilds them when the list is
			// enabled again.
			foreach (Transform n in soundListRoot.gameObject.transform)
			{
				Destroy(n.gameObject);
			}

			ReadyFlag = false;
		}

		private void OnDestroy()
		{
			OnDisable();
			
			jukeboxData = null;
		}

		private IEnumerator setList()
		{
			int count = 0;
			for (; count < jukeboxData.Count; ++count)
			{
				createSoundLabel(jukeboxData[count]);
			}

			// Waits until the grid holds at least one child per entry before laying it out.
			while (soundListRoot.transform.childCount < count)
			{
				yield return null;
			}

			soundListRoot.Reposition();
			soundScrollView.ResetPosition();

			ReadyFlag = true;
		}

		/// <summary>
		/// サウンドラベル作成.
		/// </summary>
		private void createSoundLabel(JukeboxData mjs)
		{
			GameObject inst = GameObject.Instantiate(soundLabelObject.gameObject) as GameObject;

			if (inst != null)
			{
				inst.SetActive(true);
				TownUtility.ChangeParent(inst.transform, soundListRoot.gameObject.transform);

				JukeboxLabel jl = inst.GetComponent<JukeboxLabel>();
				jl.Set(mjs);
			}
		}

		public void Set(List<JukeboxData> jukeboxList)
		{
			jukeboxData = jukeboxList;
			ReadyFlag = false;
		}

		public int GetListCount()
		{
			return soundListRoot.transform.childCount;
		}

		public JukeboxLabel GetList(int i)
		{
			// Returns null for an index past the child count or for a child without a
			// JukeboxLabel.
			if(i < soundListRoot.gameObject.transform.childCount)
			{
				JukeboxLabel tmp = soundListRoot.gameObject.transform.GetChild(i).GetComponent<JukeboxLabel>();
				if(tmp != null)
				{
					return tmp;
				}
			}

			return null;
		}
	}
}
