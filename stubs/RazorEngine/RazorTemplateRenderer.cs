// Stands in for RazorEngine (Engine.Razor.RunCompile), which the project names (using RazorEngine) and no package
// registry here serves. Like RazorEngine it turns the template into C# with System.Web.Razor, compiles it against the
// assemblies loaded in the process and runs it with the model; only what the project's RazorParse calls is here.
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Razor;
using Microsoft.CSharp;

namespace RazorEngine
{
    /// <summary>
    /// Renders text templates written in Razor syntax (@Model.Name, @if, @foreach, @Methods.X(...))
    /// with a model. Each template is turned into C# by System.Web.Razor, compiled once and kept
    /// under its cache key and text.
    /// </summary>
    public static class RazorTemplateRenderer
    {
        private static readonly ConcurrentDictionary<string, Type> compiled = new ConcurrentDictionary<string, Type>();
        private static int classCount;

        public static string Render(string template, string cacheKey, object model)
        {
            if (template == null || template == string.Empty)
            {
                return template;
            }

            var key = (cacheKey ?? string.Empty) + "|" + template;
            var type = compiled.GetOrAdd(key, k => Compile(template));

            var instance = (RazorTemplateBase)Activator.CreateInstance(type);
            instance.Model = ToModel(model);
            return instance.Run();
        }

        /// <summary>
        /// A dictionary model is read as Model.Key, so it becomes an ExpandoObject.
        /// </summary>
        private static object ToModel(object model)
        {
            var dictionary = model as IDictionary<string, object>;
            if (dictionary == null)
            {
                return model;
            }

            IDictionary<string, object> expando = new ExpandoObject();
            foreach (var pair in dictionary)
            {
                expando[pair.Key] = pair.Value;
            }

            return expando;
        }

        private static Type Compile(string template)
        {
            var className = "Template" + System.Threading.Interlocked.Increment(ref classCount);
            var host = new RazorEngineHost(new CSharpRazorCodeLanguage());
            host.DefaultBaseClass = typeof(RazorTemplateBase).FullName;
            host.DefaultNamespace = "Razor.Compiled";
            host.DefaultClassName = className;
            foreach (var import in new[] { "System", "System.Linq", "System.Collections.Generic", "Razor", "DortaNix.Common" })
            {
                host.NamespaceImports.Add(import);
            }

            GeneratorResults generated;
            using (var reader = new StringReader(template))
            {
                generated = new System.Web.Razor.RazorTemplateEngine(host).GenerateCode(reader);
            }

            if (!generated.Success)
            {
                throw new InvalidOperationException("Razor template: " + string.Join("; ", generated.ParserErrors.Select(e => e.Message)));
            }

            var parameters = new CompilerParameters { GenerateInMemory = true };
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.Core.dll");
            parameters.ReferencedAssemblies.Add("Microsoft.CSharp.dll");
            // Templates call the project's own classes (Razor.Methods, DortaNix.Common), so every loaded assembly is referenced.
            foreach (var location in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.Location != string.Empty).GroupBy(a => a.GetName().Name).Select(g => g.First().Location))
            {
                parameters.ReferencedAssemblies.Add(location);
            }

            using (var provider = new CSharpCodeProvider())
            {
                var results = provider.CompileAssemblyFromDom(parameters, generated.GeneratedCode);
                if (results.Errors.HasErrors)
                {
                    throw new InvalidOperationException("Razor template: " + string.Join("; ", results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ErrorText)));
                }

                return results.CompiledAssembly.GetType("Razor.Compiled." + className);
            }
        }
    }

    /// <summary>
    /// Base of the compiled templates: the generated Execute writes literals and values here.
    /// Values are written as they are (templates make text, e-mail bodies and web service bodies).
    /// </summary>
    public abstract class RazorTemplateBase
    {
        private readonly StringBuilder output = new StringBuilder();

        public dynamic Model { get; set; }

        public abstract void Execute();

        public string Run()
        {
            output.Clear();
            Execute();
            return output.ToString();
        }

        public void Write(object value)
        {
            if (value != null)
            {
                output.Append(value);
            }
        }

        public void WriteLiteral(object value)
        {
            Write(value);
        }

        /// <summary>
        /// Each value is a (prefix, position), (value, position), literal tuple; literal parts carry
        /// a string, code parts any object.
        /// </summary>
        public void WriteAttribute(string name, Tuple<string, int> prefix, Tuple<string, int> suffix, params object[] values)
        {
            output.Append(prefix.Item1);
            foreach (dynamic value in values)
            {
                output.Append((string)value.Item1.Item1);
                Write((object)value.Item2.Item1);
            }

            output.Append(suffix.Item1);
        }
    }
}
