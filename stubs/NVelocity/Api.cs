// Stand-in for the NVelocity template engine (not served on NuGet here): the public types the
// shop uses - VelocityContext, VelocityEngine, Template, RuntimeConstants and the exceptions.
// Written from the shop's callers; the renderer itself is in Engine.cs.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NVelocity.Context;
using NVelocity.Exception;
using NVelocity.Runtime;

namespace NVelocity.Context
{
    /// <summary>The variables a template reads; #set and #foreach write into it.</summary>
    public interface IContext
    {
        object Put(string key, object value);
        object Get(string key);
    }
}

namespace NVelocity
{
    /// <summary>Template variables by name (case-sensitive).</summary>
    public class VelocityContext : IContext
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>Sets a variable and returns its previous value.</summary>
        public object Put(string key, object value)
        {
            object old = Get(key);
            values[key] = value;
            return old;
        }

        public object Get(string key)
        {
            object value;
            values.TryGetValue(key, out value);
            return value;
        }
    }

    /// <summary>A parsed template.</summary>
    public class Template
    {
        private readonly Block root;

        internal Template(string name, string text)
        {
            root = new Parser(text, name).ParseTop();
        }

        /// <summary>Renders the template with the context's variables into the writer.</summary>
        public void Merge(IContext context, TextWriter writer)
        {
            root.Render(context, writer);
        }
    }
}

namespace NVelocity.Runtime
{
    /// <summary>Names of the engine properties this stand-in reads (the others are accepted and ignored).</summary>
    public static class RuntimeConstants
    {
        public const string RESOURCE_LOADER = "resource.loader";
        public const string FILE_RESOURCE_LOADER_PATH = "file.resource.loader.path";
        public const string INPUT_ENCODING = "input.encoding";
        public const string OUTPUT_ENCODING = "output.encoding";
    }
}

namespace NVelocity.Exception
{
    /// <summary>The template text is not valid (unclosed #if, bad expression, ...).</summary>
    public class ParseErrorException : System.Exception
    {
        public ParseErrorException(string message) : base(message) { }
    }

    /// <summary>No template file of that name under the loader path.</summary>
    public class ResourceNotFoundException : System.Exception
    {
        public ResourceNotFoundException(string message) : base(message) { }
    }

    /// <summary>A method or property called from a template threw.</summary>
    public class MethodInvocationException : System.Exception
    {
        public MethodInvocationException(string message, System.Exception inner) : base(message, inner) { }
    }
}

namespace NVelocity.App
{
    /// <summary>Loads templates from the file resource loader path and renders them.</summary>
    public class VelocityEngine
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public void SetProperty(string key, object value)
        {
            properties[key] = value;
        }

        public void Init()
        {
        }

        /// <summary>Loads a template with the input.encoding property (UTF-8 when unset).</summary>
        public Template GetTemplate(string name)
        {
            object encoding;
            properties.TryGetValue(RuntimeConstants.INPUT_ENCODING, out encoding);
            return GetTemplate(name, encoding == null ? "UTF-8" : encoding.ToString());
        }

        public Template GetTemplate(string name, string encoding)
        {
            string path = Resolve(name);
            if (path == null)
                throw new ResourceNotFoundException("Unable to find resource '" + name + "'");
            return new Template(name, File.ReadAllText(path, Encoding.GetEncoding(encoding)));
        }

        /// <summary>Renders template text given as a string.</summary>
        public bool Evaluate(IContext context, TextWriter writer, string logTag, string inString)
        {
            new Template(logTag, inString).Merge(context, writer);
            return true;
        }

        public bool MergeTemplate(string templateName, string encoding, IContext context, TextWriter writer)
        {
            GetTemplate(templateName, encoding).Merge(context, writer);
            return true;
        }

        /// <summary>
        /// Finds the file under each loader path (a comma-separated string or a list; "." when unset).
        /// Backslashes count as slashes; when the exact name is missing, the path is matched case-insensitively.
        /// </summary>
        private string Resolve(string name)
        {
            string rel = name.Replace('\\', '/');
            object value;
            properties.TryGetValue(RuntimeConstants.FILE_RESOURCE_LOADER_PATH, out value);
            IEnumerable<string> roots = value == null ? new[] { "." }
                : value is string ? ((string)value).Split(',')
                : ((IEnumerable)value).Cast<object>().Select(o => o.ToString());
            List<string> candidates = new List<string>();
            if (Path.IsPathRooted(rel))
                candidates.Add(rel);
            foreach (string root in roots)
                candidates.Add(Path.Combine(root.Trim().Replace('\\', '/'), rel.TrimStart('/')));
            foreach (string candidate in candidates)
            {
                string found = File.Exists(candidate) ? candidate : FindIgnoreCase(candidate);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static string FindIgnoreCase(string path)
        {
            string full = Path.GetFullPath(path);
            string current = Path.GetPathRoot(full);
            foreach (string part in full.Substring(current.Length).Split(new[] { '/', '\\' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                string next = Path.Combine(current, part);
                if (!File.Exists(next) && !Directory.Exists(next))
                {
                    if (!Directory.Exists(current))
                        return null;
                    next = Directory.GetFileSystemEntries(current)
                        .FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, System.StringComparison.OrdinalIgnoreCase));
                    if (next == null)
                        return null;
                }
                current = next;
            }
            return File.Exists(current) ? current : null;
        }
    }
}
