/*
 * Immutable result of a request that carries body text, error text, an image, bytes and headers.
 * Each named header property indexes the dictionary by an upper-case key, so it throws
 * KeyNotFoundException when that header is absent. ErrorResponse and SuccessResponse share this
 * shape, and isError tells them apart by runtime type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace UnityLibs.Network
{
	public  class HttpResponse
	{
		public HttpResponse (String text, String error, Texture2D texture, byte[] binary, Dictionary<string,string> headers)
		{
			Body = text;
			Error = error;
			Image = texture;
			Binary = binary;
			Headers = headers;
		}
		
		public String Body
		{
			get;
			private set;
		}
		
		public String Error
		{
			get;
			private set;
		}
		
		public Texture2D Image
		{
			get;
			private set;
		}
		public byte[] Binary
		{
			get;
			private set;
		}
		public Dictionary<string,string> Headers
		{
			get;
			private set;
		}
		/// <summary>
		/// The local and timeout error paths pass empty headers, so reading this on those responses
		/// throws.
		/// </summary>
		public string Status {
			get {
				return Headers["STATUS"];
			}
		}
		public string CacheControl {
			get {
				return Headers["CACHE-CONTROL"];
			}
		}
		public string ContentType {
			get {
				return Headers["CONTENT-TYPE"];
			}
		}
		public string Expires {
			get {
				return Headers["EXPIRES"];
			}
		}
		public string ContentLength {
			get {
				return Headers["CONTENT-LENGTH"];
			}
		}
		public bool isError () {
			return this is ErrorResponse;
		}
	}
}
