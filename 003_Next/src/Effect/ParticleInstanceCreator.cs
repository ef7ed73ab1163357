/*
 * Spawns copies of one prefab, one per list entry, under this object after each entry's delay,
 * scales their particle start sizes, and removes them when their own lifetime or the whole
 * object's lifetime runs out. Update reads a single shared timer that Awake or Reset zeroes: an
 * entry whose delay has passed is created on its first eligible frame and checked for lifetime
 * only on later frames. Destroying an instance leaves its entry enabled, so it is not created
 * again until Reset clears the flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Next.Effect
{
	public class ParticleInstanceCreator : MonoBehaviour
	{
		[SerializeField]
		private List<ParticleInstance> instanceList = new List<ParticleInstance>();
		
		[SerializeField]
		private GameObject instanceTarget;

		[SerializeField]
		private float lifeTime;
		
		[SerializeField]
		private bool useLifeTime;
		
		private float time;
		
		[Serializable]
		public class ParticleInstance
		{
			public Vector3 Position;
			public Vector3 Rotation;
			public float ScaleFactor = 1.0f;
			public float DelayTime;
			public float LifeTime;
			public bool UseLifeTime;
			
			private bool enabled = false;

			public bool Enabled
			{
				get{ return enabled;}
			}
			
			private Transform transform;
			
			public void DestroyInstance()
			{
				if (transform == null){ return; }
				
				ParticleSystem[] particles = transform.GetComponentsInChildren<ParticleSystem>();
				
				if (particles != null)
				{
					foreach (var particle in particles)
					{
						particle.Stop();
					}
				}

				Destroy(transform.gameObject);
				transform = null;
			}
			
			public void CreateInstance(GameObject target, Transform parent = null)
			{
				GameObject obj = Instantiate(target) as GameObject;
				
				// Without a parent the copy keeps the prefab's own placement, so Position and
				// Rotation apply only as local values under a parent.
				if (parent != null)
				{
					obj.transform.parent = parent;
					obj.transform.localPosition = this.Position;
					obj.transform.localEulerAngles = this.Rotation;
				}
				
				transform = obj.transform;
				
				ParticleSystem[] particles = obj.GetComponentsInChildren<ParticleSystem>();

				if (particles != null)
				{
					foreach (var particle in particles)
					{
						// Example: a start size of 0.5 with ScaleFactor 2 becomes 1.0.
						particle.startSize = particle.startSize * ScaleFactor;
					}
				}
				
				enabled = true;
			}
			
			public void Reset()
			{
				DestroyInstance();
				enabled = false;
			}
		};
		
		void Awake()
		{
			time = 0.0f;
		}
		
		void OnDestroy()
		{
			instanceList.ForEach(inst => inst.DestroyInstance());
		}
		
		void Update()
		{
			foreach (var inst in instanceList)
			{
				if (time < inst.DelayTime)
				{
					continue;
				}

				if (!inst.Enabled)
				{
					inst.CreateInstance(instanceTarget, transform);
					
					continue;
				}
				
				if (inst.Enabled && inst.UseLifeTime)
				{
					// A zero lifetime skips only this entry, so it is never destroyed by its
					// own lifetime.
					if (inst.LifeTime == 0.0f) { continue; } // 0 殺し防止
					
					// Lifetime is counted from the end of the delay: with DelayTime 1 and LifeTime
					// 2, the instance is removed once the timer reaches 3.
					if ((time - inst.DelayTime) >= inst.LifeTime)
					{
						inst.DestroyInstance();
					}
				}
			}
			
			// A zero overall lifetime never destroys the object, and time keeps advancing.
			if (useLifeTime && lifeTime != 0 && time > lifeTime) // 0 殺し防止
			{
				instanceList.ForEach(inst => inst.DestroyInstance());
				Destroy(this.gameObject);
			}

			time += Time.deltaTime;
		}
		
		public void Reset()
		{
			if (instanceList != null)
			{
				instanceList.ForEach(inst => inst.Reset());
			}
			
			time = 0.0f;
		}
	}
}
