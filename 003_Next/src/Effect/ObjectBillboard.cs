/*
 * Keeps this object facing the same way as a scene object found by name at start, with its front
 * turned toward that object's view, and disables itself if none is found.
 */
using UnityEngine;

namespace Next.Effect
{
	public class ObjectBillboard : MonoBehaviour
	{
		private Transform billboard;
		
		[SerializeField]
		private string lookObjectName = "Main Camera";
	
		void Start()
		{
			GameObject target = GameObject.Find(lookObjectName);
			
			if (target == null)
			{
				enabled = false;
				return;
			}
			
			billboard = target.transform;
		}
		
		void Update()
		{
			if (billboard == null) { return; }

			transform.LookAt (transform.position + billboard.rotation * Vector3.back ,
			                  billboard.rotation * Vector3.up);
		}
	}
}
