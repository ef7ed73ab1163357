/*
 * Base for battle phases: OnBegin shows the phase's UI object and OnFinish hides it, and each does
 * nothing when RefPhaseUiObj is unset.
 */
using UnityEngine;


namespace Next
{
	public class PhaseBase : MonoBehaviour
	{
		[SerializeField]
		protected GameObject RefPhaseUiObj = null;

		public static bool IsDebugDisableActiveGaugeRecovery = false;
		
		public virtual void OnBegin()
		{
			if(RefPhaseUiObj)
			{
				RefPhaseUiObj.SetActive (true);
			}
		}


		public virtual void OnFinish()
		{
			if(RefPhaseUiObj)
				RefPhaseUiObj.SetActive (false);
		}
	}

	public class PlayerCharacterInitializeEvent
	{
		void Awake()
		{	
		}
		
		
		void Start () {		
		}

		
		void OnDestroy()
		{
		}

		void Update () {	
		}
	}

	public class PlayerInitializeEvent
	{
	}
}
