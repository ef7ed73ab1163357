/*
 * Promise states with explicit values; Pending is 0, so a default-initialized status reads as
 * Pending.
 */
namespace Bellero
{
  public enum PromiseStatus
  {
    Pending = 0,
    Fulfilled = 1,
    Rejected = 2,
  }
}
