/*
 * Error response whose body is a fixed JSON envelope carrying result code E9999 and the app
 * version, with the failure text kept in Error.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace UnityLibs.Network
{
	public  class ErrorResponse : HttpResponse
	{
		public ErrorResponse (String text, Dictionary<string,string> headers) : base (@"{""result"":{},""result_code"":""E9999"",""app_version"":""" + NativePlugins.VersionInformation.ApplicationVersion + @""",""server_date_time"":""""}", text, null, null, headers)
		{
		}
	}
}
