// Stands in for the maker's Valrovio.RuntimeCompilation.CompilationException: thrown by Eval when the
// method source does not compile; carries the compiler's errors.
using System;
using System.CodeDom.Compiler;
using System.Text;

namespace Valrovio.RuntimeCompilation
{
    public class CompilationException : Exception
    {
        private readonly CompilerErrorCollection m_errors;

        public CompilationException(CompilerErrorCollection errors)
            : base(Describe(errors))
        {
            m_errors = errors;
        }

        public CompilerErrorCollection Errors
        {
            get { return m_errors; }
        }

        private static string Describe(CompilerErrorCollection errors)
        {
            StringBuilder sb = new StringBuilder("The code did not compile:");
            foreach (CompilerError er in errors)
                sb.Append(Environment.NewLine).Append(er.ToString());
            return sb.ToString();
        }
    }
}
