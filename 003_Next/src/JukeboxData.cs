/*
 * Holds one track's master fields: id, sort order, name, reading, thumbnail id and resource id,
 * the last parsed by each row as an integer BGM cue.
 */
using UnityEngine;

namespace Next
{
	public class JukeboxData: MonoBehaviour
	{
		public long Id;
		public long OrderNo;
		public string Name;
		public string Ruby;
		public string ThumbnailId;
		public string ResourceId;

		public JukeboxData(long id, long orderNo, string name, string ruby, string thumbnailId, string resourceId)
		{
			Id = id;
			OrderNo = orderNo;
			Name = name;
			Ruby = ruby;
			ThumbnailId = thumbnailId;
			ResourceId = resourceId;
		}
	}
}
