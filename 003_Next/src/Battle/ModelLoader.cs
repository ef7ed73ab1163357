using System.Text;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 敵モデルの読み込み(battle side): the model id of the masters names its prefab by number.
	/// </summary>
	public class ModelLoader : MonoBehaviour
	{
		/// <summary>
		/// マスターのモデルIDからプレハブ名(数字)を取り出す
		/// </summary>
		public static string ConvertPrefabName(string modelId)
		{
			var name = new StringBuilder();
			foreach (var c in modelId ?? string.Empty)
			{
				if (char.IsDigit(c))
				{
					name.Append(c);
				}
			}
			return name.ToString();
		}
	}
}
