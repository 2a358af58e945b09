// Stands in for the maker's Valrovio.RuntimeCompilation.CSharpLanguage: the C# wrapper that turns a
// method's source into a compilable class.
namespace Valrovio.RuntimeCompilation
{
    public class CSharpLanguage
    {
        // The usings the callers' expressions rely on (Convert, DateTime, DataRow, Regex, StringBuilder).
        private static readonly string[] s_usings = { "System", "System.Text", "System.Text.RegularExpressions", "System.Data" };

        internal string WrapMethod(string strNamespace, string strClassName, string strMethodSource)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string strUsing in s_usings)
                sb.Append("using ").Append(strUsing).Append(";\n");
            sb.Append("namespace ").Append(strNamespace).Append("\n{\n");
            sb.Append("public class ").Append(strClassName).Append("\n{\n");
            sb.Append(strMethodSource).Append("\n}\n}\n");
            return sb.ToString();
        }
    }
}
