/*
 * On start, sets each listed label to its localized text; labels whose key is missing from
 * Localization keep their text.
 */
using UnityEngine;

public class LocalizationTextDrawer : MonoBehaviour {

	[System.Serializable]
	public class LabelPair
	{
		public UILabel target;
		public string key;
	}
	public LabelPair[] list;

	// Use this for initialization
	void Start () 
	{
		foreach (var lp in list) 
		{
			if( Localization.Exists(lp.key) )
			{
				lp.target.text = Localization.Get (lp.key);
			}
		}
	}

}
