// Stands in for the old Jint script engine shape the game calls (Jint.JintEngine and
// Jint.Expressions.Program: static Compile, Run, SetParameter, SetFunction). A small replacement
// written from its callers' needs; every script really runs in the NuGet package Jint 2.10.4.
using System;
using Jint.Parser;

namespace Jint
{
    public class JintEngine
    {
        private readonly Engine engine = new Engine();

        /// <summary>
        /// Parses a script once so it can be run many times. Jint 2.10.4 always keeps source
        /// positions, so debugInformation changes nothing. A syntax error throws ParserException.
        /// </summary>
        public static Expressions.Program Compile(string source, bool debugInformation)
        {
            return new Expressions.Program(new JavaScriptParser().Parse(source));
        }

        /// <summary>
        /// Runs script text and hands back its completion value as a CLR value (double, string,
        /// bool, null...).
        /// </summary>
        public object Run(string script)
        {
            engine.Execute(script);
            return engine.GetCompletionValue().ToObject();
        }

        /// <summary>
        /// Runs a script compiled by Compile.
        /// </summary>
        public object Run(Expressions.Program program)
        {
            engine.Execute(program.Syntax);
            return engine.GetCompletionValue().ToObject();
        }

        /// <summary>
        /// Sets a global variable of the script to a CLR value.
        /// </summary>
        public JintEngine SetParameter(string name, object value)
        {
            engine.SetValue(name, value);
            return this;
        }

        /// <summary>
        /// Makes a CLR delegate callable from the script under the given name.
        /// </summary>
        public JintEngine SetFunction(string name, Delegate function)
        {
            engine.SetValue(name, function);
            return this;
        }
    }
}
