/*
 * Spawns one particle prefab chosen by type as a child of this object and destroys it when this
 * object is destroyed.
 */
using UnityEngine;

namespace Next
{
	public class PlacementParticleSelect : MonoBehaviour
	{
		public enum ParticleType
		{
			Gold_S,
			Gold_L,
			Hearty_S,
			Hearty_L,
			Soul_S,
			Soul_L,
			Equipment_S,
			Equipment_L,
		}

		[System.Serializable]
		public class ParticleObject
		{
			public ParticleType type;
			public GameObject obj;
		}

		// Prefabをつなげるための配列（タイプ,プレハブ)
		[SerializeField]
		private ParticleObject[] particleObject;

		private GameObject particleObj;

		private void OnDestroy()
		{
			if (particleObj != null)
			{
				Destroy(particleObj);
				particleObj = null;
			}
		}

		public void SetData(ParticleType t)
		{
			for (int i = 0; i < particleObject.Length; i++)
			{
				// Only the first entry with the matching type is used; if none matches, nothing is
				// spawned and particleObj stays unchanged.
				if (particleObject[i].type == t)
				{
					GameObject particle = GameObject.Instantiate(particleObject[i].obj) as GameObject;
					particle.SetActive(true);
					TownUtility.ChangeParent(particle.transform, gameObject.transform);
					particleObj = particle;
					break;
				}
			}
		}
	}

}
