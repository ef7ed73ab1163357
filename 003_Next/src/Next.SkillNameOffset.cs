/*
 * Shifts this object left by half the label's printed width at Start, so a 120-wide label moves it
 * 60 units.
 */
namespace Next
{
	using UnityEngine;

	public class SkillNameOffset : MonoBehaviour
	{
		[SerializeField] UILabel RefTargetLabel;

		public void Start()
		{
			SetPosition();
		}

		public void SetPosition()
		{
			float halfLabelWidth = RefTargetLabel.printedSize.x * 0.5f;

			Vector3 offset = transform.localPosition;
			offset.x -= halfLabelWidth;

			transform.localPosition = offset;
		}
	}
}
