using UnityEngine;

namespace Next
{
	/// <summary>The data drain's experience before the battle and after what it gained.</summary>
	public class UiDataDrainLevelUpViewEntry : MonoBehaviour
	{
		[SerializeField]
		private UILabel RefPoint;

		public int BeforePoint { get; private set; }

		public int AfterPoint { get; private set; }

		public void InitializeDataDrainLevelUpView(int beforePoint, int addPoint)
		{
			BeforePoint = beforePoint;
			AfterPoint = beforePoint + addPoint;
			ChildObjects.FindOrCreate(this, ref RefPoint, "Point");
			RefPoint.text = BeforePoint + " > " + AfterPoint;
		}
	}
}
