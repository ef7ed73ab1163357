using System;
using Bellero;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Loads the illustrations, banners and icons of the menus from their asset bundles (one
	/// texture a bundle, named by category and image id) into UITextures, showing a loading
	/// placeholder meanwhile.
	/// </summary>
	public static class TextureLoader
	{
		public enum IllustCategory
		{
			CharaBanner,
			CharaBattleCutin,
			CharaBattleThumbnail,
			CharaFaceUp,
			CharaThumbnail,
			CharaUpshot,
			CharaWholeBody,
			EventBanner,
			JukeboxThumbnail,
			MultiPlayerInfoCharaBanner,
			StampIcon,
		}

		/// <summary>Loading placeholders, by size and by whether they have an alpha channel.</summary>
		public enum TextureSizeType
		{
			NoAlpha128x128,
			NoAlpha256x256,
			NoAlpha282x282,
			Alpha512x512,
		}

		/// <summary>The asset bundle of an illustration, e.g. "illust/charawholebody/1001".</summary>
		public static string GetAssetPath(string imageId, IllustCategory category)
		{
			return "illust/" + category.ToString().ToLowerInvariant() + "/" + imageId;
		}

		/// <summary>The asset bundle of an illustration's alpha mask.</summary>
		public static string GetAssetAlphaMaskPath(string imageId, IllustCategory category)
		{
			return GetAssetPath(imageId, category) + "_mask";
		}

		/// <summary>The image id of the user's navigation character (its whole-body illustration).</summary>
		public static string GetNaviCharaIconImageId()
		{
			return UniqueComponent<gv>.Instance.UserData.NaviCharacterId;
		}

		public static Promise<Texture> LoadAsset(string assetBundleName)
		{
			return Takamagahara.assets.Fetch<Texture>(new AssetRequest { AssetBundleName = assetBundleName });
		}

		/// <summary>
		/// Shows the image in target once it has loaded (nothing for an empty id); onLoaded then
		/// runs. A target destroyed meanwhile is left alone.
		/// </summary>
		public static void LoadAsset(string imageId, UITexture target, IllustCategory category = IllustCategory.EventBanner, Action onLoaded = null)
		{
			if (string.IsNullOrEmpty(imageId))
			{
				return;
			}
			LoadAsset(GetAssetPath(imageId, category)).Then(texture =>
			{
				if (target != null)
				{
					target.mainTexture = texture;
					if (onLoaded != null)
					{
						onLoaded();
					}
				}
			});
		}

		public static void SetLoadingIcon(UITexture target, TextureSizeType sizeType)
		{
			target.mainTexture = Resources.Load<Texture>("Textures/Loading_" + sizeType);
		}

		public static void SetLoadingIcon(UITexture target, IllustCategory category)
		{
			target.mainTexture = Resources.Load<Texture>("Textures/Loading_" + category);
		}

		/// <summary>Shows texture in target, cut out by mask (the material's _MaskTex).</summary>
		public static void SetAlphaMaskTexture(UITexture target, Texture texture, Texture mask, IllustCategory category)
		{
			target.mainTexture = texture;
			if (target.material != null)
			{
				target.material.SetTexture("_MaskTex", mask);
			}
		}
	}
}
