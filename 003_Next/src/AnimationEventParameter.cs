using System;
using UnityEngine;

namespace Next
{
	/// <summary>The parameter of a clip's OnAnimationEvent; a hit event carries its HitEventParameter.</summary>
	public class AnimationEventParameter : ScriptableObject
	{
		public HitEventParameter hitEventParameter;
	}

	/// <summary>One hit of an attack animation; the last hit of a skill clip is marked.</summary>
	[Serializable]
	public class HitEventParameter
	{
		public bool isLastHit;
	}

	/// <summary>
	/// Receives the model's animation events for the battle character it belongs to; IsStopVoice
	/// keeps the events' voices silent.
	/// </summary>
	public class AnimationEventReceiver : MonoBehaviour
	{
		public CharacterCtrl Ctrl { get; set; }

		public bool IsStopVoice { get; set; }
	}
}
