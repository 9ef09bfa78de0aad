// Stand-in for Android.Views.LayoutInflater: builds view trees from the app's layout XML (Resources/layout/*.axml),
// mapping element names to C# view types and handing each view its attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();
        private static List<Assembly> _assemblies;

        public LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            if (resource == Android.Resource.Layout.SimpleListItem1)
            {
                var text = new Widget.TextView(Context) { Id = Android.Resource.Id.Text1 };
                return Attach(text, root, attachToRoot);
            }
            var element = ResourceTable.GetXml("Layout", "layout", resource).Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(element, root);
                return root;
            }
            var view = CreateView(element);
            InflateChildren(element, view);
            return Attach(view, root, attachToRoot);
        }

        private static View Attach(View view, ViewGroup root, bool attachToRoot)
        {
            if (root == null || !attachToRoot)
                return view;
            root.AddView(view);
            return root;
        }

        private void InflateChildren(XElement element, View parent)
        {
            foreach (var child in element.Elements())
            {
                var name = child.Name.LocalName;
                // Android's <requestFocus/> requests focus and <tag> sets a keyed tag on the
                // parent; both are skipped here.
                if (name == "requestFocus" || name == "tag")
                    continue;
                if (!(parent is ViewGroup group))
                    throw new InflateException(Where(child) + "<" + name + "> inside " + parent.GetType().Name + ", which is not a ViewGroup");
                if (name == "include")
                {
                    var layout = ResourceTable.ResolveReference((string)child.Attribute("layout"));
                    int before = group.ChildCount;
                    var included = Inflate(layout, group, false);
                    if (included != group)
                        group.AddView(included);
                    // Only id and visibility are taken from the include tag; Android also
                    // overrides the included root's layout_width and layout_height when both are
                    // given.
                    var attrs = new XmlAttributeSet(child);
                    if (included != group && attrs.Android("id") != null)
                        included.Id = ResourceTable.ResolveReference(attrs.Android("id"));
                    if (included != group && attrs.Android("visibility") != null)
                        included.Visibility = XmlAttributeSet.ParseVisibility(attrs.Android("visibility"));
                    continue;
                }
                var view = CreateView(child);
                InflateChildren(child, view);
                group.AddView(view);
            }
        }

        private static string Where(XElement element)
        {
            var info = (IXmlLineInfo)element;
            return info.HasLineInfo() ? "Binary XML file line #" + info.LineNumber + ": " : "";
        }

        private View CreateView(XElement element)
        {
            var name = element.Name.LocalName;
            if (name == "view")
                name = (string)element.Attribute("class");
            var type = ResolveType(name) ?? throw new InflateException(Where(element) + "Error inflating class " + name);
            var attrs = new XmlAttributeSet(element);
            View view;
            try
            {
                // A view with only a (Context) constructor is still built here; Android's inflater
                // needs the (Context, AttributeSet) constructor and fails without it.
                var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
                view = withAttrs != null
                    ? (View)withAttrs.Invoke(new object[] { Context, attrs })
                    : (View)Activator.CreateInstance(type, Context);
            }
            catch (TargetInvocationException e)
            {
                throw new InflateException(Where(element) + "Error inflating class " + name + ": " + e.InnerException.Message, e.InnerException);
            }
            view.ApplyAttributes(attrs);
            return view;
        }

        /// <summary>The C# view type of a layout element name; null if there is none.</summary>
        internal static Type ResolveType(string name)
        {
            lock (_types)
            {
                if (_types.TryGetValue(name, out var cached))
                    return cached;
                Type type = null;
                if (!name.Contains("."))
                {
                    var platform = typeof(View).Assembly;
                    type = new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }
                        .Select(prefix => platform.GetType(prefix + name)).FirstOrDefault(t => t != null);
                }
                else
                {
                    var candidates = Assemblies().SelectMany(ResourceTable.SafeTypes).Where(t => typeof(View).IsAssignableFrom(t)).ToList();
                    type = candidates.FirstOrDefault(t => t.FullName == name)
                        ?? candidates.FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase));
                }
                if (type != null && !typeof(View).IsAssignableFrom(type))
                    type = null;
                _types[name] = type;
                return type;
            }
        }

        /// <summary>The platform, the app and everything the app references (loaded on first use).</summary>
        private static List<Assembly> Assemblies()
        {
            if (_assemblies != null)
                return _assemblies;
            var found = new Dictionary<string, Assembly>();
            var pending = new Stack<Assembly>(new[] { typeof(View).Assembly, App.AndroidPlatform.AppAssembly }.Where(a => a != null));
            while (pending.Count > 0)
            {
                var assembly = pending.Pop();
                if (found.ContainsKey(assembly.FullName))
                    continue;
                found[assembly.FullName] = assembly;
                foreach (var reference in assembly.GetReferencedAssemblies())
                {
                    if (reference.Name.StartsWith("System") || reference.Name.StartsWith("Microsoft") || reference.Name == "netstandard" || found.ContainsKey(reference.FullName))
                        continue;
                    try
                    {
                        pending.Push(Assembly.Load(reference));
                    }
                    catch (Exception)
                    {
                        // A reference that cannot be loaded holds no views we can build.
                    }
                }
            }
            foreach (var loaded in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
                found[loaded.FullName] = loaded;
            return _assemblies = found.Values.ToList();
        }
    }

    /// <summary>The attributes of one layout element, answered by local name (the namespace is only a preference).</summary>
    internal sealed class XmlAttributeSet : IAttributeSet
    {
        private readonly List<XAttribute> _attributes;

        public XmlAttributeSet(XElement element)
        {
            _attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
        }

        public int AttributeCount => _attributes.Count;

        public string GetAttributeName(int index) => _attributes[index].Name.LocalName;

        public string GetAttributeValue(int index) => _attributes[index].Value;

        public string GetAttributeValue(string namespaceName, string name)
        {
            XAttribute attribute = null;
            if (!string.IsNullOrEmpty(namespaceName))
                attribute = _attributes.FirstOrDefault(a => a.Name.LocalName == name && a.Name.NamespaceName == namespaceName);
            // Falls back to any namespace with that local name; Android's getAttributeValue
            // matches the namespace exactly.
            attribute = attribute ?? _attributes.FirstOrDefault(a => a.Name.LocalName == name);
            return attribute?.Value;
        }

        /// <summary>The value of an android: attribute (or of an un-prefixed one of that name).</summary>
        public string Android(string name) => GetAttributeValue(ResourceTable.AndroidNs.NamespaceName, name);

        /// <summary>An android: text attribute with @string/ references resolved.</summary>
        public string Text(string name) => ResourceTable.ResolveText(Android(name));

        public static ViewStates ParseVisibility(string value)
        {
            switch (value)
            {
                case "invisible": return ViewStates.Invisible;
                case "gone": return ViewStates.Gone;
                default: return ViewStates.Visible;
            }
        }

        private static int ParseSize(string value)
        {
            switch (value)
            {
                case "match_parent":
                case "fill_parent":
                    return ViewGroup.LayoutParams.MatchParent;
                case "wrap_content":
                    return ViewGroup.LayoutParams.WrapContent;
                default:
                    // Units and references are not resolved, unlike Android: "16dp" gives 16
                    // pixels whatever the density, "1.5dp" gives 1, and "@dimen/x" gives
                    // WrapContent.
                    var digits = new string((value ?? "").TakeWhile(c => char.IsDigit(c)).ToArray());
                    return digits.Length > 0 ? int.Parse(digits) : ViewGroup.LayoutParams.WrapContent;
            }
        }

        /// <summary>Applies the attributes every view honours (id, visibility, enabled, tag, size, gravity).</summary>
        public void ApplyTo(View view)
        {
            var id = Android("id");
            if (id != null)
            {
                int value = ResourceTable.ResolveReference(id);
                if (value != 0)
                    view.Id = value;
            }
            if (Android("visibility") != null)
                view.Visibility = ParseVisibility(Android("visibility"));
            if (Android("enabled") == "false")
                view.Enabled = false;
            if (Android("tag") != null)
                view.Tag = new Java.Lang.String(Text("tag"));
            view.LayoutGravity = Android("layout_gravity");
            // One missing size becomes WrapContent here; Android's layout params from XML throw
            // when layout_width or layout_height is missing.
            if (Android("layout_width") != null || Android("layout_height") != null)
                view.LayoutParameters = new ViewGroup.LayoutParams(ParseSize(Android("layout_width")), ParseSize(Android("layout_height")));
        }
    }
}
