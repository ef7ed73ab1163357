using System;

namespace Next
{
	/// <summary>One weapon trail of an attack: which hand's weapon leaves it, how long it is drawn and fades.</summary>
	[Serializable]
	public class WeaponTrailParameter
	{
		/// <summary>None draws the usual (left) weapon's trail.</summary>
		public enum EitherHandWeaponHave
		{
			None,
			RightOnly,
			Both,
		}

		public EitherHandWeaponHave Either;
		/// <summary>Seconds the trail is drawn.</summary>
		public float Duration;
		/// <summary>Seconds the trail takes to fade.</summary>
		public float FadeTime;
	}
}
