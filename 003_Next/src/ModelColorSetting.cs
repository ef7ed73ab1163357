/*
 * Recolors the skinned meshes of a model and can restore their original colours. Setup runs once,
 * caching every material of each SkinnedMeshRenderer found under the given object together with
 * its main colour at that moment. SetMainColor writes a colour to each cached material that has
 * the main colour property. RevertColor, also called on destroy, writes the cached colours back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Next
{
	/// <summary>
	/// SkinnedMeshRendererになっているモデルで、且つ色設定が使われている前提のクラス
	/// </summary>
	public class ModelColorSetting : MonoBehaviour
	{
		private class MaterialCache
		{
			public Material mat;
			public Color mainColor;
			public Color prevMainColor;
		}

		private bool isSetUp = false;
		private List<Renderer> cachedRenderer = new List<Renderer>();
		private List<MaterialCache> colorMaterials = new List<MaterialCache>();

		public List<Renderer> Model
		{
			get
			{
				return cachedRenderer;
			}
			set
			{
				cachedRenderer = value;
			}
		}

		void OnDestroy()
		{
			RevertColor();
		}

		public void Setup( GameObject modelObject )
		{
			// Model登録済みであったら何もしない
			if ( isSetUp )
				return;

			//CacheMaterials
			cachedRenderer.AddRange( modelObject.GetComponentsInChildren<SkinnedMeshRenderer>() );

			if( cachedRenderer == null )
			{
				return;
			}

			foreach( var iter in cachedRenderer )
			{
				// Materials are cached only here, so Setup must run before SetMainColor or
				// RevertColor have anything to change.
				foreach( var mat in iter.materials )
				{
					var matCache = new MaterialCache();
					matCache.mat = mat;
					if( mat.HasProperty( Constant.Shader.MainColorPropertyID ) )
					{
						// Materials without the property keep a default colour in the cache, but
						// RevertColor checks the property again and never writes to them.
						matCache.prevMainColor = mat.GetColor( Constant.Shader.MainColorPropertyID );
					}

					colorMaterials.Add( matCache );
				}
			}

			isSetUp = true;
		}

		public void SetMainColor( Color color )
		{
			if ( cachedRenderer == null )
				return;

			foreach( var matCache in colorMaterials )
			{
				matCache.mainColor = color;

				//MainColor
				if( matCache.mat.HasProperty( Constant.Shader.MainColorPropertyID ) )
				{
					matCache.mat.SetColor( Constant.Shader.MainColorPropertyID, color );
				}
			}
		}

		public void SetSubColor( Color color )
		{
			if ( cachedRenderer == null )
				return;
		}

		public void RevertColor()
		{
			if (cachedRenderer == null)
				return;

			foreach(var matCache in colorMaterials)
			{
				//MainColor
				if (matCache.mat.HasProperty(Constant.Shader.MainColorPropertyID))
				{
					matCache.mat.SetColor(Constant.Shader.MainColorPropertyID, matCache.prevMainColor);
				}
			}
		}
	}
}
