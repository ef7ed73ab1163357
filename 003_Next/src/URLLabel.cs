using System.Text.RegularExpressions;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// A tappable address inside a message: CreateByText puts one child label per http(s) address
	/// found in the text under the message's object, and a tap on it opens the address in the
	/// web view window. DestroyLabel removes them again.
	/// </summary>
	public class URLLabel : MonoBehaviour
	{
		static readonly Regex address = new Regex(@"https?://[^\s\[\]]+");

		public string Url { get; private set; }

		public static void CreateByText(GameObject parent, string text)
		{
			DestroyLabel(parent);
			foreach (Match match in address.Matches(text ?? string.Empty))
			{
				var child = NGUITools.AddChild(parent, null);
				child.name = "URLLabel";
				child.AddComponent<UILabel>().text = match.Value;
				child.AddComponent<URLLabel>().Url = match.Value;
			}
		}

		public static void DestroyLabel(GameObject parent)
		{
			foreach (var label in parent.GetComponentsInChildren<URLLabel>(true))
			{
				Destroy(label.gameObject);
			}
		}

		void OnClick()
		{
			UIWebViewWindow.Instance.Open(Url);
		}
	}
}
