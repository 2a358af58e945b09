// Stands in for the maker's Valrovio.RuntimeCompilation.MethodResults: a method compiled by Eval, bound
// to an instance of its generated class.
using System.Reflection;

namespace Valrovio.RuntimeCompilation
{
    public class MethodResults
    {
        private readonly object m_instance;
        private readonly MethodInfo m_method;

        internal MethodResults(object instance, MethodInfo method)
        {
            m_instance = instance;
            m_method = method;
        }

        public object Invoke(object[] args)
        {
            return m_method.Invoke(m_instance, args);
        }
    }
}
