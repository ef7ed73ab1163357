using UnityEngine;

namespace Next
{
	/// <summary>
	/// Sets the scene's ambient light for the gasha stage (stageLight) when it wakes, keeping the light
	/// there was; SetPreviousLight puts that back.
	/// </summary>
	public class EnvironmentLightSetter : MonoBehaviour
	{
		[SerializeField]
		private Color stageLight = Color.white;

		private Color previousLight;

		private void Awake()
		{
			previousLight = RenderSettings.ambientLight;
			RenderSettings.ambientLight = stageLight;
		}

		public void SetPreviousLight()
		{
			RenderSettings.ambientLight = previousLight;
		}
	}
}
