using UnityEngine;

namespace Next
{
	/// <summary>
	/// Marks an object (e.g. the battle camera) put under another object for a while; it keeps the
	/// parent the object had before. DestroyAttachTransform puts the object back under that
	/// parent and removes the mark.
	/// </summary>
	public class AttachTransform : MonoBehaviour
	{
		public Transform OriginalParent;

		public static void DestroyAttachTransform(Component attached)
		{
			var attach = attached.GetComponent<AttachTransform>();
			if (attach == null)
			{
				return;
			}
			attached.transform.SetParent(attach.OriginalParent, true);
			Destroy(attach);
		}
	}
}
