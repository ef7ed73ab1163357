/*
 * Asset requirement that carries a Uri as a plain, settable string property.
 */
using System;
using Bellero.DeveloperTools;


namespace Bellero.Obmelia.Requirements
{
  public interface IDownloadableContent : IAssetRequirement
  {
    string Uri { get; set; }
  }
}
