/*
 * Sets the scene's ambient light to the serialized color when this component wakes, so each new
 * profile background applies it.
 */
using UnityEngine;

namespace Next
{
	public class ProfileBackGround : MonoBehaviour {
		//アンビエントライトはここで決めます。（プロフィールを開いたら決める）
		[SerializeField]private Color		AmbientLight;

		//=============================================================================
		// モノビヘイビア
		//=============================================================================

		private void Awake()
		{
			//アンビエントライトはここで決めます。（プロフィールを開いたら決める）
			RenderSettings.ambientLight = AmbientLight;
		}
	}
}
