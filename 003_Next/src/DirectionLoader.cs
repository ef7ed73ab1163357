/*
 * Loads a battle camera clip asynchronously from the asset bundle named by the given id and passes
 * the clip to onFinished. For example, id 12 gives "Animation/Demo/Battle/cam_btl_wave-boss_0012".
 * On failure the empty Catch absorbs the error and onFinished is not called.
 */
using UnityEngine;
using Bellero;

namespace Next
{
	public class DirectionLoader
	{
		public DirectionLoader()
		{
		}

		private static readonly string assetPath = "Animation/Demo/Battle/";
		private static readonly string assetName = "cam_btl_wave-boss_{0:D4}";

		public static void LoadAnimation( long id, System.Action<AnimationClip> onFinished )
		{
			var path = assetPath + string.Format( assetName, id );

			var assetManager = Takamagahara.assets;
			var request = new AssetRequest();
			request.	AssetBundleName = path;
			var promise	= assetManager.Fetch<AnimationClip>( request );
			promise.	Then( ( cameraAnimation ) =>
			{
				onFinished( cameraAnimation );					
				return cameraAnimation;
			} ).
			Catch( e =>
			{
				// エラー時ハンドラ
			} );
		}
	}
}
