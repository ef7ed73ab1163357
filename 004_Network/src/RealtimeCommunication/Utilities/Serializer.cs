using System.IO;

namespace RealtimeCommunication.Utilities
{
	/// <summary>
	/// Encodes and decodes the root messages of the sockets, one binary frame each, through part
	/// 002's precompiled MessageSerializer. The model holds no state, so one instance serves every
	/// thread.
	/// </summary>
	public static class Serializer
	{
		private static readonly MessageSerializer model = new MessageSerializer();

		public static byte[] Serialize(object Message)
		{
			using (var stream = new MemoryStream())
			{
				model.Serialize(stream, Message);
				return stream.ToArray();
			}
		}

		public static T Deserialize<T>(byte[] Data)
		{
			using (var stream = new MemoryStream(Data))
			{
				return (T)model.Deserialize(stream, null, typeof(T));
			}
		}
	}
}
