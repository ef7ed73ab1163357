using UnityEngine;

namespace Next
{
	/// <summary>
	/// 戦闘エフェクトの生成. An effect is the prefab Effect/(name) (an element's variant
	/// Effect/(name)_(element number)) with an EffectCtrl; missing art gives an empty effect object.
	/// </summary>
	public class EffectCreator : UniqueComponent<EffectCreator>
	{
		private const string EffectPrefabPath = "Effect/";

		public EffectCtrl GetEffect(string effectName, Transform parent)
		{
			return Create(EffectPrefabPath + effectName, effectName, parent);
		}

		public EffectCtrl CreateEffect(string effectName, Constant.Element element, Transform parent)
		{
			if (element != Constant.Element.None)
			{
				var path = EffectPrefabPath + effectName + "_" + ((int)element).ToString("D2");
				if (Resources.Load(path, typeof(GameObject)) != null)
				{
					return Create(path, effectName, parent);
				}
			}
			return GetEffect(effectName, parent);
		}

		private static EffectCtrl Create(string path, string effectName, Transform parent)
		{
			var effectObject = PrefabFactory.create(path, effectName, parent != null ? parent.gameObject : null, true);
			return effectObject.GetComponent<EffectCtrl>() ?? effectObject.AddComponent<EffectCtrl>();
		}
	}
}
