using UnityEngine;

public static class TextureExtensions
{
	/// <summary>
	/// True when the downloaded body was no image: WWW then gives no texture or its 8x8
	/// placeholder.
	/// </summary>
	public static bool isBogus(this Texture texture)
	{
		return texture == null || (texture.width == 8 && texture.height == 8);
	}
}
