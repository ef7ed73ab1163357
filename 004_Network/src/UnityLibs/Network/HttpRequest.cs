/*
 * Holds what HttpClient sends: a URL, headers, and either a Hashtable body that generate
 * serializes to JSON or raw bytes in data, which take precedence. Only subclasses set IsLocal and
 * Type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;

namespace UnityLibs.Network
{
	public class HttpRequest
	{	

		protected byte[] data;
		public enum RequestType {
			Json,
			Text,
			Byte,
			Texture
		}
		public HttpRequest (String url)
		{
			Url = url;
			var form = new WWWForm();
			// Headers start as the default headers of an empty WWWForm.
			Header = form.headers;
			Body = new Hashtable();
		}
		
		public String Url
		{
			get;
			private set;
		}

		public Dictionary<string, string> Header
		{
			get;
			set;
		}
		public Hashtable Body
		{
			get;
			set;
		}

		public bool IsLocal 
		{
			get;
			protected set;
		}

		public RequestType Type
		{
			get;
			protected set;
		}
		public string generate() {
			string json = MiniJSON.Json.Serialize(Body);
			return json;
		}

		public byte[] GetData() {
			return data;
		}
	}
}
