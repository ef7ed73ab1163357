namespace Bellero
{
  /// <summary>
  /// Marks an interface that states what a request needs; IsSatisfied tests a target for one.
  /// </summary>
  public interface IRequirement
  {
  }
}
