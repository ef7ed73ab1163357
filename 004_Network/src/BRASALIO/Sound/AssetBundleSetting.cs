/*
 * Unity asset that holds an array of audio clips as serialized data.
 */
using UnityEngine;

namespace BRASALIO.Sound
{
	public class AssetBundleSetting : ScriptableObject
	{
		public AudioClip[] m_AudioClips;
	}
}
