using System;
using Bellero.Obmelia;
using Bellero.Obmelia.Requirements;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// A request of an asset held in an asset bundle (Takamagahara.assets.Fetch); a cancellation,
	/// when given, stops it.
	/// </summary>
	public class AssetRequest : IAssetRequest, IIncludedInAssetBundle
	{
		public string AssetBundleName { get; set; }

		public ICancellation Cancellation { get; set; }
	}

	public static class AssetRequestOptions
	{
		private sealed class Cancellation : ICancellation
		{
			public Func<bool> IsRequested;

			public bool IsCancellationRequested { get { return IsRequested(); } }
		}

		/// <summary>Cancels the request once the condition holds.</summary>
		public static ICancellation Requestor(Func<bool> isCancellationRequested)
		{
			return new Cancellation { IsRequested = isCancellationRequested };
		}

		/// <summary>Cancels the request once the requesting object is destroyed.</summary>
		public static ICancellation Requestor(GameObject requestor)
		{
			return Requestor(() => requestor == null);
		}
	}
}
