/*
 * Write-only Name property; reading a name goes through the separate INamed contract.
 */
namespace Bellero.Sukunahikona
{
  public interface INamable
  {
    string Name { set; }
  }
}
