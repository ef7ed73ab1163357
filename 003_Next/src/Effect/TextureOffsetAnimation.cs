/*
 * Scrolls the renderer's material texture offset at a constant rate per second, writing the same
 * offset to the main texture, the mask texture or both each frame.
 */
using System;
using UnityEngine;

namespace Next.Effect
{
	[RequireComponent(typeof(Renderer))]
	public class TextureOffsetAnimation : MonoBehaviour
	{
		public float scrollX = 0.25f;
		public float scrollY = 0.25f;
		public bool useMainTexture = true;
		public bool useMaskTexture = false;
		[SerializeField]
		private bool ignoreTimeScale;
		
		private Renderer target;
		private Vector2 offset;
		
		void Awake()
		{
			target = GetComponent<Renderer>();
			
			if (target == null)
			{
				enabled = false;
				return;
			}
			
			// Starts from the material's current main offset, so scrolling continues from it
			// rather than from zero.
			offset = target.material.mainTextureOffset;
		}
		
		void Update()
		{
			if (Time.timeScale == 0f) { return; }
			if (!useMainTexture && !useMaskTexture) { return; }
		
			// With ignoreTimeScale, dividing by timeScale undoes the scaling: at timeScale 0.5 a
			// 0.01 s delta becomes 0.02 s; the zero check above keeps this from dividing by zero.
			float deltaTime = (!ignoreTimeScale) ? Time.deltaTime : (1.0f / Time.timeScale * Time.deltaTime);
			
			offset.x += (deltaTime * scrollX);
			offset.y += (deltaTime * scrollY);
			
			//少数部だけに加工
			if (Mathf.Abs(offset.x) > 1.0f) { offset.x -= Mathf.Floor(offset.x); }
			if (Mathf.Abs(offset.y) > 1.0f) { offset.y -= Mathf.Floor(offset.y); }
			
			if (useMainTexture)
			{
				target.material.SetTextureOffset("_MainTex", offset);
			}
			
			if (useMaskTexture)
			{
				target.material.SetTextureOffset("_MaskTex", offset);
			}
		}

		void Destroy()
		{
			if (target.material.name.ToLower().Contains("instance"))
			{
				Destroy(target.material);
			}
		}
	}
}
