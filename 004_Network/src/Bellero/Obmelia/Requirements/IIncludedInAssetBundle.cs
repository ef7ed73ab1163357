/*
 * Asset requirement that carries an AssetBundle name as a settable string.
 */
using Bellero.DeveloperTools;


namespace Bellero.Obmelia.Requirements
{
  public interface IIncludedInAssetBundle : IAssetRequirement
  {
    string AssetBundleName { get; set; }
  }
}
