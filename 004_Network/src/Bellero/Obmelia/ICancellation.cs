/*
 * A read-only flag that an operation can check to see whether cancellation was requested.
 */
namespace Bellero.Obmelia
{
  public interface ICancellation
  {
    bool IsCancellationRequested { get; }
  }
}
