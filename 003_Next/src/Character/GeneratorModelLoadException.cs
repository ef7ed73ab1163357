/*
 * Declares an exception type that has no message or data beyond its type.
 */
namespace Next.Character
{
    public class GeneratorModelLoadException : System.Exception
    {
        public GeneratorModelLoadException() { }
    }
}
