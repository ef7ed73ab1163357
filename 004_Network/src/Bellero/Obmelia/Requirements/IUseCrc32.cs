/*
 * Asset requirement that carries a settable unsigned 32-bit CRC value.
 */
using Bellero.DeveloperTools;


namespace Bellero.Obmelia.Requirements
{
  public interface IUseCrc32 : IAssetRequirement
  {
    uint Crc32 { get; set; }
  }
}
