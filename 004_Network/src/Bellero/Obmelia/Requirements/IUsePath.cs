/*
 * Asset requirement that carries a settable path string for the asset.
 */
using Bellero.DeveloperTools;


namespace Bellero.Obmelia.Requirements
{
  public interface IUsePath : IAssetRequirement
  {
    string Path { get; set; }
  }
}
