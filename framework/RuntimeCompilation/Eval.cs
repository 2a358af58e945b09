// Stands in for the maker's Valrovio.RuntimeCompilation.Eval: compiles a single method in memory with the
// CodeDom compiler handed in and returns it ready to call.
using System;
using System.CodeDom.Compiler;
using System.Reflection;

namespace Valrovio.RuntimeCompilation
{
    /// <summary>
    /// The namespace and class name are written into the wrapper by WrapMethod and used again to
    /// find the type, so the lookup name is Valrovio.RuntimeCompilation.Generated.VirtualMethods.
    /// </summary>
    public static class Eval
    {
        private const string c_strNamespace = "Valrovio.RuntimeCompilation.Generated";
        private const string c_strClassName = "VirtualMethods";
        private static readonly string[] s_defaultReferences = { "System.dll", "System.Data.dll", "System.Xml.dll" };

        public static MethodResults CreateVirtualMethod(ICodeCompiler compiler, string strMethodSource, string strMethodName,
            CSharpLanguage language, bool bDebug, params string[] references)
        {
            CompilerParameters cp = new CompilerParameters();
            cp.GenerateInMemory = true;
            cp.GenerateExecutable = false;
            cp.IncludeDebugInformation = bDebug;
            // Defaults come first and any reference already added is skipped, so passing
            // System.dll again adds it once; a null references array counts as empty.
            foreach (string[] list in new[] { s_defaultReferences, references ?? new string[0] })
                foreach (string strRef in list)
                    if (!cp.ReferencedAssemblies.Contains(strRef))
                        cp.ReferencedAssemblies.Add(strRef);

            CompilerResults cr = compiler.CompileAssemblyFromSource(cp, language.WrapMethod(c_strNamespace, c_strClassName, strMethodSource));

            // Warnings are dropped; only errors make the call fail, and all of them are reported
            // together.
            CompilerErrorCollection errors = new CompilerErrorCollection();
            foreach (CompilerError er in cr.Errors)
                if (!er.IsWarning)
                    errors.Add(er);
            if (errors.Count > 0)
                throw new CompilationException(errors);

            Type type = cr.CompiledAssembly.GetType(c_strNamespace + "." + c_strClassName, true);
            // Public or private, instance or static; overloads sharing the name make GetMethod
            // throw AmbiguousMatchException.
            MethodInfo method = type.GetMethod(strMethodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            if (method == null)
                throw new MissingMethodException(c_strClassName, strMethodName);
            // A static method needs no target, so only instance methods get a new object of the
            // generated class, made with its parameterless constructor.
            return new MethodResults(method.IsStatic ? null : Activator.CreateInstance(type), method);
        }
    }
}
