namespace Bellero.Obmelia
{
  /// <summary>
  /// A requirement of an asset request (Requirements/*: the bundle it is in, its path...).
  /// </summary>
  public interface IAssetRequirement : IRequirement
  {
  }
}
