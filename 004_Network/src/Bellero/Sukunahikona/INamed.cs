/*
 * Read-only Name property; setting a name goes through the separate INamable contract.
 */
namespace Bellero.Sukunahikona
{
  public interface INamed
  {
    string Name { get; }
  }
}
