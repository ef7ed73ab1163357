using UnityEngine;

namespace Next
{
	/// <summary>The guide character of the strengthening screen.</summary>
	public class UnitStrengthGuide : MonoBehaviour
	{
		[SerializeField] private string tutorialVoice = string.Empty;

		public void UnitTutorialVoice()
		{
			Sound.PlayVoice(tutorialVoice);
		}
	}
}
