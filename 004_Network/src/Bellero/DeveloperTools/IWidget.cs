/*
 * Widget contract: enabled and expanded flags, lookup of another IWidget by string name, and a
 * Traverse operation.
 */
namespace Bellero.DeveloperTools
{
  public interface IWidget : IComposable<IWidget>
  {
    bool IsEnabled { get; set; }
    bool IsExpanded { get; set; }

    IWidget this[string name] { get; set; }

    void Traverse();
  }
}
