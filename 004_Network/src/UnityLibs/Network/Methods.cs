/*
 * Converts between UTF-8 bytes and text run through Cipher.Instance. Reading turns the bytes into
 * a string and then decodes it; writing encodes and then turns the result into bytes. One overload
 * first unwraps a quoted body when the SERVER header names Microsoft.
 */
namespace UnityLibs.Network
{
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <include file='doc/UnityLibs_Network_Methods.cs.doc' path='doc/member[@name="METHODS:Methods"]/*' />
public static class Methods
{
/// <include file='doc/UnityLibs_Network_Methods.cs.doc' path='doc/member[@name="METHODS:BinaryToText(BodyField)"]/*' />
	internal static string BinaryToText(byte[] Body)
	{
		return Cipher.Instance.decode(Encoding.UTF8.GetString(Body));
	}

	//15.3.0f7ではWebResponse.GetSchemNameメソッドが例外発生するので、文字列判定にて対応
	internal static string BinaryToText(byte[] Body, Dictionary<string, string> Headers)
	{
		string text = Encoding.UTF8.GetString(Body);
		if(IsIIS(Headers))
		{
			// For example, the body "a\"b" becomes "a"b" here and a"b once the outer quotes are
			// cut. The body must be at least two characters long, or Substring throws.
			string formated = text.Replace("\\\"", "\"");
			
			//IISはダブルクォートで囲まれた形でJSON文字列が出力されるので、ダブルクォートを除去
			return Cipher.Instance.decode(formated.Substring(1, formated.Length - 2));
		}
		return Cipher.Instance.decode(text);
	}
	
	internal static bool IsIIS(Dictionary<string, string> Headers)
	{
		// A missing SERVER key yields false.
		return Headers.ContainsKey("SERVER") && (Headers["SERVER"].IndexOf("Microsoft")
			>= 0);
	}

/// <include file='doc/UnityLibs_Network_Methods.cs.doc' path='doc/member[@name="METHODS:TextToBinary(TextField)"]/*' />
	internal static byte[] TextToBinary(string Body)
	{
		return Encoding.UTF8.GetBytes(Cipher.Instance.encode(Body));
	}
}

}
