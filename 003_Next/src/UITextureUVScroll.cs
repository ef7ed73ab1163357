/*
 * Scrolls a UITexture's UV rect horizontally by -1/24 per real second, using realtimeSinceStartup
 * so the scroll ignores Time.timeScale.
 */
using System;
using UnityEngine;

namespace Next
{
	[RequireComponent(typeof(UITexture))]
	public	class	UITextureUVScroll : MonoBehaviour
	{
		UITexture target;
		float realDeltaTime;
		float lastRealTime;
		float uvParSeconds = -1f / 24f;

		void Start()
		{
			this.lastRealTime = Time.realtimeSinceStartup;
		}

		void Update()
		{
			if (this.target == null)
			{
				this.target = this.GetComponent<UITexture>();
				if (this.target == null)
					throw new Exception("No UITexture exists !!!");
			}

			this.realDeltaTime = Time.realtimeSinceStartup - this.lastRealTime;
			this.lastRealTime = Time.realtimeSinceStartup;

			var UITex = this.target;
			var Uv = UITex.uvRect;
			var currentPos = Uv.position;

			 // The modulo keeps x within (-1, 1), e.g. after 30 s x is -1.25 % 1 = -0.25.
			 currentPos.x = (currentPos.x + this.uvParSeconds * this.realDeltaTime) % 1.0f;

			Uv.position = currentPos;
			UITex.uvRect = Uv;
		}
	}
}
