/*
 * Zooms the simple-mode town camera toward a point. It halves the height, with a minimum of 15,
 * over about a third of a second, then disables the controller, restores the original height and
 * runs the callback. A static busy flag drops calls that overlap.
 */
using UnityEngine;
using System.Collections;

namespace Next
{
	public class TownSimpleModeZoomEffect : MonoBehaviour 
	{
		static bool busyFlag;

		public static IEnumerator sceneChangeEffectStart (Vector3 pos, System.Action act)
		{
			// A call made while another is running ends at once, and its callback is never
			// invoked.
			if (busyFlag) {
				yield break;
			}
			busyFlag = true;
			while (TownCamera2.Instance == null) {
				yield return null;
			}

			TownCamera2.GetTownSimpleModeCameraCtrl ().TargetCameraEnable (false);
			TownCamera2.GetTownSimpleModeCameraCtrl ().SetTargetPoint (pos);
			TownCamera2.GetTownSimpleModeCameraCtrl ().SetLeapTime (7.0f);

			float cameraTime = 0.0f;

			float heightOld = TownCamera2.GetTownSimpleModeCameraCtrl ().GetHeight ();
			// For example, 40 becomes 20, while 24 would give 12 and is raised to 15. A height
			// already under 15 therefore moves up to 15.
			float heightNew = heightOld / 2.0f;
			if (heightNew < 15.0f) {
				heightNew = 15.0f;
			}

			// cameraTime rises at three times the frame time, so the loop lasts about 1/3 second.
			// The last step can go slightly past 1, which moves the height a little past
			// heightNew.
			while (cameraTime < 1.0f) {
				TownCamera2.GetTownSimpleModeCameraCtrl ().TargetCameraEnable (false);
				TownCamera2.GetTownSimpleModeCameraCtrl ().SetTargetPoint (pos);
				TownCamera2.GetTownSimpleModeCameraCtrl ().SetLeapTime (7.0f);
				cameraTime += Time.deltaTime * 3.0f;
				TownCamera2.GetTownSimpleModeCameraCtrl ().SetHeight (heightOld - (heightOld - heightNew) * cameraTime);
				yield return null;
			}

			TownCamera2.GetTownSimpleModeCameraCtrl ().enabled = false;
			// The controller is disabled first and the height is then restored, so it starts from
			// its old height when it is enabled again.
			TownCamera2.GetTownSimpleModeCameraCtrl ().SetHeight (heightOld);

			if (act != null) {
				act.Invoke ();
			}

			busyFlag = false;
			yield break;
		}
	}
}
