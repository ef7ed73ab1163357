/*
 * Receives an image download. The texture overload stores the texture for the caller, while the
 * dictionary overload only signals completion and leaves Texture unset.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Network
{
	public class GetImageResponse : ResponseBase
	{
		public GetImageResponse() { }

		public Texture2D Texture { get; set; }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, Network.DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			complete();
		}

		public override void success(HttpRequestCompleteCallback complete, Texture2D response)
		{
			Texture = response;
			complete();
		}
		#endregion
	}
}
