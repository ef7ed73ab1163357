using Bellero;
using UnityEngine;

using Object = UnityEngine.Object;

namespace Next.Character
{
	public static class PreLoader
	{
		/// <summary>
		/// Builds the character once on an object of its own under the fetcher, so its asset
		/// bundles are loaded ahead (and, with isPooling, the model is kept in the pool), then
		/// removes that object.
		/// </summary>
		public static Promise<GameObject> PreLoadingCharacter(MonoBehaviour fetcher, Information information, bool isPooling)
		{
			var holder = new GameObject(typeof(PreLoader).Name);
			holder.transform.SetParent(fetcher.transform, false);
			var info = information.ToInformation();
			info.IsPooling = isPooling;
			return holder.AddComponent<CharacterLoader>().LoadFromPoolOrDownload(info).Then(character =>
			{
				Object.Destroy(holder);
				return character;
			}, exception =>
			{
				Object.Destroy(holder);
				return Promise.Reject<GameObject>(exception);
			});
		}
	}

	/// <summary>A character load given up because its requester went away.</summary>
	public class CharacterLoadCancelledException : BelleroException
	{
	}
}
