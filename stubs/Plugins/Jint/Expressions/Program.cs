// Stands in for the old Jint engine's compiled script type (Jint.Expressions.Program), produced by
// JintEngine.Compile and run by JintEngine.Run. It holds the syntax tree parsed by Jint 2.10.4.
namespace Jint.Expressions
{
    public class Program
    {
        internal Program(Jint.Parser.Ast.Program syntax)
        {
            Syntax = syntax;
        }

        internal Jint.Parser.Ast.Program Syntax { get; private set; }
    }
}
