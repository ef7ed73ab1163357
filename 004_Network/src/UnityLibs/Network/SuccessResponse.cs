/*
 * Successful response, built with Error set to the empty string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace UnityLibs.Network
{
	public  class SuccessResponse : HttpResponse
	{
		
		public SuccessResponse (String text, Texture2D texture, byte[] binary, Dictionary<string,string> headers) : base (text, string.Empty, texture, binary, headers)
		{
		}
	}
}
