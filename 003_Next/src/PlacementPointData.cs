/*
 * Describes a placed town object and loads the list of placement points from a CSV text resource.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Next
{
	// タウン配置物情報
	public class PlacementPointData
	{
		public long Id;
		public TownFindCategory Category;
		public Vector3 Position;

		public enum TownFindCategory : int
		{
			Item_Small = 0,
			Animal_ChimuChimu = 1,
			Exp = 2,
			Animal_KinKin = 3,
			Animal_KenKen = 4,
			Animal_Sobi = 5,
			Item_Large = 6,
		}

		public enum TownFindType : int
		{
			Item = 1,
			Gold = 2,
			// 3～13 は空き
			Exp = 14,
			Hearty = 15,
			Equipment = 16,
		}

		public PlacementPointData(long id, TownFindCategory c, Vector3 p)
		{
			Id = id;
			Category = c;
			Position = p;
		}

		// タウン配置物情報取得
		private static readonly string fileName = "Data/Town/PlacementData";
		public static List<PlacementPointData> LoadPlacementData()
		{
			List<PlacementPointData> ret = new List<PlacementPointData> ();

			var textasset = (TextAsset)Resources.Load(fileName);
			// Each line with exactly five comma-separated fields becomes one point: id, category
			// number, x, y, z. Lines with any other field count are skipped, while a bad number in
			// a five-field line makes Parse throw. For example 12,3,1.0,0.0,-2.5 gives id 12,
			// Animal_KinKin, position (1, 0, -2.5).
			string[] datas = textasset.text.Split(new char[]{ '\n' });
			foreach(string data in datas)
			{
				var cols = data.Split(new char[] {','});
				if(cols.Length == 5)
				{
					long id = long.Parse(cols[0]);
					TownFindCategory c = (TownFindCategory)int.Parse(cols[1]);
					Vector3 pos = new Vector3(float.Parse(cols[2]),float.Parse(cols[3]),float.Parse(cols[4]));
					ret.Add (new PlacementPointData(id,c,pos));
				}
			}

			return ret;
		}
	}
}
