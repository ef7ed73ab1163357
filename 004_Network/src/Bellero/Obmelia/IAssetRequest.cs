namespace Bellero.Obmelia
{
  /// <summary>
  /// A request of AssetFetcher. It states where the asset is through the IAssetRequirement
  /// interfaces it implements; a requested cancellation stops it.
  /// </summary>
  public interface IAssetRequest
  {
    ICancellation Cancellation { get; }
  }
}
