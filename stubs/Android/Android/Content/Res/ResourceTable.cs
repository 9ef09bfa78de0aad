// Stand-in for the compiled resource table of an Android app: ids come from the app's Resource classes,
// files from the resources embedded in the app assembly as "Resources/<folder>/<file>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Android.Content.Res
{
    internal static class ResourceTable
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        private static readonly object _lock = new object();
        private static Assembly _assembly;
        // kind ("Id", "Layout", "String", ...) -> name -> id, and the reverse.
        private static Dictionary<string, Dictionary<string, int>> _ids;
        private static Dictionary<string, Dictionary<int, string>> _names;
        // "string"/"color"/"array"/... -> name -> value (string or List<string>).
        private static Dictionary<string, Dictionary<string, object>> _values;
        private static readonly Dictionary<string, XDocument> _documents = new Dictionary<string, XDocument>();
        private static XElement _manifest;
        private static bool _manifestRead;

        private static readonly Dictionary<string, string> _folders = new Dictionary<string, string>
        {
            { "layout", "Layout" }, { "menu", "Menu" }, { "xml", "Xml" }, { "anim", "Animation" },
            { "animator", "Animator" }, { "drawable", "Drawable" }, { "mipmap", "Mipmap" }, { "raw", "Raw" },
            { "string", "String" }, { "color", "Color" }, { "array", "Array" }, { "id", "Id" },
            { "style", "Style" }, { "dimen", "Dimension" }, { "bool", "Boolean" }, { "integer", "Integer" }
        };

        internal static Assembly AppAssembly
        {
            get
            {
                lock (_lock)
                {
                    if (_assembly == null)
                        _assembly = FindAppAssembly();
                    return _assembly;
                }
            }
            set
            {
                lock (_lock)
                {
                    _assembly = value;
                    _ids = null;
                    _names = null;
                    _values = null;
                    _documents.Clear();
                    _manifest = null;
                    _manifestRead = false;
                }
            }
        }

        private static Assembly FindAppAssembly()
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToList();
            foreach (var assembly in assemblies)
            {
                if (SafeTypes(assembly).Any(t => t.IsDefined(typeof(App.ApplicationAttribute), false)))
                    return assembly;
            }
            return assemblies.FirstOrDefault(a => a.GetManifestResourceNames().Any(n => n.StartsWith("Resources/layout/")));
        }

        internal static IEnumerable<Type> SafeTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        private static void LoadIds()
        {
            if (_ids != null)
                return;
            var ids = new Dictionary<string, Dictionary<string, int>>();
            var names = new Dictionary<string, Dictionary<int, string>>();
            var resource = AppAssembly == null ? null
                : SafeTypes(AppAssembly).FirstOrDefault(t => t.Name == "Resource" && !t.IsNested && t.GetNestedType("Layout") != null)
                  ?? SafeTypes(AppAssembly).FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);
            if (resource != null)
            {
                foreach (var nested in resource.GetNestedTypes())
                {
                    var byName = new Dictionary<string, int>();
                    var byId = new Dictionary<int, string>();
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        int value = (int)field.GetValue(null);
                        byName[field.Name] = value;
                        if (!byId.ContainsKey(value))
                            byId[value] = field.Name;
                    }
                    ids[nested.Name] = byName;
                    names[nested.Name] = byId;
                }
            }
            _names = names;
            _ids = ids;
        }

        /// <summary>The name the app's Resource.&lt;kind&gt; class gives an id, or null.</summary>
        internal static string GetName(string kind, int id)
        {
            lock (_lock)
            {
                LoadIds();
                return _names.TryGetValue(kind, out var byId) && byId.TryGetValue(id, out var name) ? name : null;
            }
        }

        /// <summary>The id of Resource.&lt;kind&gt;.&lt;name&gt;, or 0.</summary>
        internal static int GetId(string kind, string name)
        {
            lock (_lock)
            {
                LoadIds();
                return _ids.TryGetValue(kind, out var byName) && byName.TryGetValue(name, out var id) ? id : 0;
            }
        }

        /// <summary>The app's AndroidManifest.xml root (embedded as "AndroidManifest.xml"), or null if the app has none.</summary>
        internal static XElement Manifest
        {
            get
            {
                lock (_lock)
                {
                    if (!_manifestRead)
                    {
                        _manifestRead = true;
                        using (var stream = AppAssembly?.GetManifestResourceStream("AndroidManifest.xml"))
                            _manifest = stream == null ? null : XDocument.Load(stream).Root;
                    }
                    return _manifest;
                }
            }
        }

        /// <summary>An android: attribute of the manifest's &lt;activity&gt;/&lt;service&gt; element for a class (or of
        /// &lt;application&gt; when type is null), or null.</summary>
        internal static string ManifestAttribute(Type type, string name)
        {
            var application = Manifest?.Element("application");
            if (application == null)
                return null;
            var element = type == null ? application
                : application.Elements().FirstOrDefault(e => ManifestClassName((string)e.Attribute(AndroidNs + "name")) == type.FullName);
            return (string)element?.Attribute(AndroidNs + name);
        }

        /// <summary>The full class name a manifest android:name stands for (".X" is relative to the package).</summary>
        internal static string ManifestClassName(string name)
        {
            if (name != null && name.StartsWith("."))
                return (string)Manifest?.Attribute("package") + name;
            return name;
        }

        /// <summary>The app's class with the given manifest name, or null.</summary>
        internal static Type ManifestType(string name)
        {
            name = ManifestClassName(name);
            return name == null ? null : SafeTypes(AppAssembly).FirstOrDefault(t => t.FullName == name);
        }

        /// <summary>The name of a view id from Resource.Id, or null.</summary>
        internal static string GetIdName(int id)
        {
            if (id == Android.Resource.Id.Home)
                return "home";
            return GetName("Id", id);
        }

        /// <summary>Parses a reference "@+id/x", "@string/x", "@android:id/x" into its id (0 if unknown).</summary>
        internal static int ResolveReference(string reference)
        {
            if (string.IsNullOrEmpty(reference) || (reference[0] != '@' && reference[0] != '?'))
                return 0;
            var text = reference.Substring(1).TrimStart('+');
            int slash = text.IndexOf('/');
            if (slash < 0)
                return 0;
            var type = text.Substring(0, slash);
            var name = text.Substring(slash + 1);
            // Only home and text1 are known framework ids here; any other @android: reference
            // gives 0, though Android defines many more.
            if (type.StartsWith("android:"))
            {
                if (type == "android:id" && name == "home")
                    return Android.Resource.Id.Home;
                if (type == "android:id" && name == "text1")
                    return Android.Resource.Id.Text1;
                return 0;
            }
            if (!_folders.TryGetValue(type, out var kind))
                return 0;
            return GetId(kind, name.Replace('.', '_'));
        }

        /// <summary>The embedded file Resources/&lt;folder&gt;/&lt;name&gt;.(axml|xml) of an id, parsed; throws NotFoundException.</summary>
        internal static XDocument GetXml(string kind, string folder, int id)
        {
            var name = GetName(kind, id);
            if (name == null)
                throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            lock (_lock)
            {
                var key = folder + "/" + name;
                if (_documents.TryGetValue(key, out var cached))
                    return cached;
                // Only the unqualified folder is searched, so qualified variants such as
                // layout-land are never picked.
                foreach (var ext in new[] { ".axml", ".xml" })
                {
                    using (var stream = AppAssembly?.GetManifestResourceStream("Resources/" + key + ext))
                    {
                        if (stream == null)
                            continue;
                        var document = XDocument.Load(stream);
                        _documents[key] = document;
                        return document;
                    }
                }
            }
            throw new Resources.NotFoundException("File res/" + folder + "/" + name + " from resource ID #0x" + id.ToString("x"));
        }

        private static void LoadValues()
        {
            if (_values != null)
                return;
            var values = new Dictionary<string, Dictionary<string, object>>();
            // Only the unqualified values folder is read, so folders with qualifiers such as a
            // locale or orientation are never chosen by configuration as Android does.
            var files = AppAssembly == null ? Enumerable.Empty<string>()
                : AppAssembly.GetManifestResourceNames().Where(n => n.StartsWith("Resources/values/")).OrderBy(n => n, StringComparer.Ordinal);
            foreach (var file in files)
            {
                XDocument document;
                using (var stream = AppAssembly.GetManifestResourceStream(file))
                    document = XDocument.Load(stream);
                foreach (var element in document.Root.Elements())
                {
                    var type = element.Name.LocalName;
                    if (type == "item")
                        type = (string)element.Attribute("type") ?? "item";
                    else if (type.EndsWith("-array"))
                        type = "array";
                    var name = (string)element.Attribute("name");
                    if (name == null)
                        continue;
                    if (!values.TryGetValue(type, out var table))
                        values[type] = table = new Dictionary<string, object>();
                    // A name that occurs again in a later file, in ordinal file order, overwrites
                    // the earlier value, where Android's build rejects duplicate resources.
                    table[name.Replace('.', '_')] = type == "array"
                        ? (object)element.Elements("item").Select(i => Unescape(i.Value)).ToList()
                        : Unescape(element.Value);
                }
            }
            _values = values;
        }

        /// <summary>Undoes the escapes of Android string resources (\' \" \n \t \\ \@ and surrounding quotes).</summary>
        private static string Unescape(string text)
        {
            text = text.Trim();
            if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
                text = text.Substring(1, text.Length - 2);
            var result = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    char next = text[++i];
                    result.Append(next == 'n' ? '\n' : next == 't' ? '\t' : next);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        /// <summary>A value of values/*.xml ("string", "color", "array", ...) by id, following @type/name references.</summary>
        internal static object GetValue(string kind, string type, int id)
        {
            var name = GetName(kind, id);
            if (name == null)
                throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return GetValue(type, name) ?? throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " (" + type + "/" + name + ")");
        }

        internal static object GetValue(string type, string name)
        {
            object value;
            lock (_lock)
            {
                LoadValues();
                if (!_values.TryGetValue(type, out var table) || !table.TryGetValue(name, out value))
                    return null;
            }
            if (value is string text && text.StartsWith("@") && text.Contains("/"))
            {
                var reference = text.Substring(1).TrimStart('+');
                int slash = reference.IndexOf('/');
                return GetValue(reference.Substring(0, slash), reference.Substring(slash + 1));
            }
            return value;
        }

        /// <summary>Resolves an attribute text: "@string/x" (and other value references) to its value, else the text.</summary>
        internal static string ResolveText(string text)
        {
            if (text != null && text.StartsWith("@") && !text.StartsWith("@+") && text.Contains("/") && !text.StartsWith("@android:"))
            {
                var reference = text.Substring(1);
                int slash = reference.IndexOf('/');
                return GetValue(reference.Substring(0, slash), reference.Substring(slash + 1).Replace('.', '_')) as string
                    ?? throw new Resources.NotFoundException(text);
            }
            if (text != null && text.StartsWith("\\@"))
                return text.Substring(1);
            return text;
        }
    }
}
