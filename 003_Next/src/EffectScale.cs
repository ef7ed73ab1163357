/*
 * Records each child particle system's start size, inactive ones included, at Awake so Reset can
 * restore sizes changed later elsewhere, and exposes the recorded systems as an array.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public class EffectScale : MonoBehaviour
	{
		public class ParamSet
		{
			public ParticleSystem particle { get; set; }
			public float startSize = 1.0f;
		}
		
		private List<ParamSet> paramSet = new List<ParamSet>();

		public  ParticleSystem[] Particles
		{
			get
			{
				// A new array is built on every read, in the order the systems were found at
				// Awake.
				ParticleSystem[] ar = new ParticleSystem[paramSet.Count];

				for (int i = 0; i < paramSet.Count; ++i)
				{
					ar[i] = paramSet[i].particle;
				}
				return ar;
			}
		}

		public void Reset()
		{
			foreach (var k in paramSet)
			{
				k.particle.startSize = k.startSize;
			}
		}

		private void Awake()
		{
			ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>(true);

			foreach (var p in particles)
			{
				ParamSet pset = new ParamSet();

				pset.particle = p;
				pset.startSize = p.startSize;
				paramSet.Add(pset);
			}
		}
	}
}
