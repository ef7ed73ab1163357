using UnityEngine;

namespace Next
{
	/// <summary>The guide character of the equipment fusion screen.</summary>
	public class EquipmentFusionGuide : MonoBehaviour
	{
		[SerializeField] private string tutorialVoice = string.Empty;

		public void EquipmentFusionTutorialVoice()
		{
			Sound.PlayVoice(tutorialVoice);
		}
	}
}
