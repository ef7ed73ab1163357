/*
 * Asset requirement that carries a settable integer version number for the asset.
 */
using System;
using Bellero.DeveloperTools;


namespace Bellero.Obmelia.Requirements
{
  public interface IUseVersioning : IAssetRequirement
  {
    int Version { get; set; }
  }
}
