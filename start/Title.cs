// The title scene's part of the start: what the scene holds (UITitle with its LoginFlow, whose
// registerProfile the inspector fills), then the frame loop until home enter has answered. The
// start stands in for the player where the flow waits for a tap: it accepts the terms of use.
using System;
using Bellero.Yatagarasu;
using Next;
using Next.LoginFlow;
using UnityEngine;

namespace Start
{
	public static class Title
	{
		public static bool Run()
		{
			var title = new GameObject("Title");
			var flowObject = new GameObject("loginFlow");
			flowObject.transform.SetParent(title.transform, false);
			var flow = flowObject.AddComponent<LoginFlow>();
			flow.registerProfile = new LoginFlow.RegisterProfile
			{
				name = "Player", gender = "1", faceId = "1", hairId = "1", hairColorId = "1",
				eyeColorId = "1", skinColorId = "1", bodySize = "1", characterFormId = "1", naviCharacterId = "1",
			};
			title.AddComponent<UITitle>();
			Console.WriteLine("title scene: UITitle, LoginFlow");

			PlayerLoop.Frame();
			Console.WriteLine("version label: " + Label(title, "appVersionLabel"));
			bool tapped = false;
			bool entered = PlayerLoop.RunUntil(() =>
			{
				var usePolicy = UnityEngine.Object.FindObjectOfType<UIUsePolicyWindow>();
				if (!tapped && usePolicy != null && usePolicy.IsOpen())
				{
					Console.WriteLine("terms of use shown: the start taps their start button for the player");
					usePolicy.OnTapUseStart();
					tapped = true;
				}
				return flow.IsHomeEntered;
			}, 3000);
			PlayerLoop.Frame();
			Console.WriteLine(entered ? "home entered after " + Time.frameCount + " frames; scene: " + Navigator.CurrentScene : "home enter did not answer in " + Time.frameCount + " frames");
			Console.WriteLine("user id label: " + Label(title, "userIdLabel"));
			return entered;
		}

		private static string Label(GameObject title, string name)
		{
			return title.transform.Find(name).GetComponent<UILabel>().text;
		}
	}
}
