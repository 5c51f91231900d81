// Stand-in for the XAML runtime loader (UWP): builds an object tree from a .xaml file copied next to
// the app. Supports only: elements by xmlns (the presentation namespace, using:), x:Class, x:Name,
// x:Key, attributes converted from strings, property elements, attached Grid properties, content
// properties, resources, DataTemplate, events naming a code-behind method or {x:Bind Path.Method},
// {x:Bind}, {Binding} and {StaticResource}. Anything else throws a XamlParseException naming the
// construct and the file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Windows.UI.Xaml.Data;

namespace Windows.UI.Xaml.Markup
{
    static class XamlLoader
    {
        const string X = "http://schemas.microsoft.com/winfx/2006/xaml";
        const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        const string Compatibility = "http://schemas.openxmlformats.org/markup-compatibility/2006";
        const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly string[] presentationNamespaces =
        {
            "Windows.UI.Xaml.Controls", "Windows.UI.Xaml", "Windows.UI.Xaml.Controls.Primitives", "Windows.UI.Xaml.Media",
            "Windows.UI.Xaml.Navigation", "Windows.UI.Xaml.Data", "Windows.UI.Xaml.Input",
        };
        static readonly Dictionary<XName, Type> types = new Dictionary<XName, Type>();

        /// <summary>
        /// What one load needs: the file, the x:Class object, the names and the bindings to start
        /// once the tree is built.
        /// </summary>
        sealed class Context
        {
            public string File;
            public object Component;
            public bool InTemplate;
            public List<Action> Deferred = new List<Action>();
        }

        /// <summary>
        /// The objects enclosing an element, innermost first, for resource lookup.
        /// </summary>
        sealed class Scope
        {
            public object Object;
            public Scope Outer;
        }

        /// <summary>
        /// A DataTemplate's XAML with what it needs to build its content again.
        /// </summary>
        internal sealed class TemplateSource
        {
            public XElement Content;
            public string File;
            public object Component;
            internal object ScopeChain;
        }

        /// <summary>
        /// Loads ms-appx:///path (the app's folder) onto the component, which is the file's root.
        /// </summary>
        public static void LoadComponent(object component, Uri uri)
        {
            var relative = uri.GetComponents(UriComponents.Path, UriFormat.Unescaped).TrimStart('/');
            var path = Path.Combine(AppContext.BaseDirectory, relative);
            var ctx = new Context { File = relative, Component = component };
            XDocument doc;
            try
            {
                doc = XDocument.Load(path, LoadOptions.SetLineInfo);
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException)
            {
                throw new XamlParseException("XAML file " + relative + " could not be read: " + ex.Message, ex);
            }
            var root = doc.Root;
            var rootType = ResolveType(ctx, root, root.Name);
            if (!rootType.IsInstanceOfType(component))
                throw Error(ctx, root, "root element " + root.Name.LocalName + " does not match " + component.GetType().FullName);
            var cls = (string)root.Attribute(XName.Get("Class", X));
            if (cls != null && cls != component.GetType().FullName)
                throw Error(ctx, root, "x:Class " + cls + " does not match " + component.GetType().FullName);
            Apply(ctx, component, root, null);
            foreach (var start in ctx.Deferred)
                start();
        }

        /// <summary>
        /// Builds a new copy of a template's content.
        /// </summary>
        public static DependencyObject LoadTemplate(TemplateSource source)
        {
            var ctx = new Context { File = source.File, Component = source.Component, InTemplate = true };
            var obj = Create(ctx, source.Content, (Scope)source.ScopeChain);
            foreach (var start in ctx.Deferred)
                start();
            return obj as DependencyObject ?? throw Error(ctx, source.Content, "template content " + source.Content.Name.LocalName + " is not an element");
        }

        static XamlParseException Error(Context ctx, XObject at, string message, Exception inner = null)
        {
            var line = at as IXmlLineInfo;
            var where = line != null && line.HasLineInfo() ? "(" + line.LineNumber + "," + line.LinePosition + ")" : "";
            return new XamlParseException(ctx.File + where + ": " + message, inner);
        }

        static Type ResolveType(Context ctx, XObject at, XName name)
        {
            lock (types)
            {
                if (types.TryGetValue(name, out var known))
                    return known;
            }
            Type found = null;
            var ns = name.NamespaceName;
            if (ns == Presentation)
            {
                var assembly = typeof(XamlLoader).Assembly;
                found = presentationNamespaces.Select(n => assembly.GetType(n + "." + name.LocalName, false)).FirstOrDefault(t => t != null);
            }
            else if (ns.StartsWith("using:"))
            {
                var full = ns.Substring(6) + "." + name.LocalName;
                found = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(full, false)).FirstOrDefault(t => t != null);
            }
            else
                throw Error(ctx, at, "XAML namespace not supported: " + (ns == X ? "x:" + name.LocalName : ns));
            if (found == null)
                throw Error(ctx, at, "unknown type " + name.LocalName + " in " + ns);
            lock (types)
                types[name] = found;
            return found;
        }

        /// <summary>
        /// Creates the object of an element and applies its attributes and children.
        /// </summary>
        static object Create(Context ctx, XElement e, Scope scope)
        {
            if (e.Name == XName.Get("DataTemplate", Presentation))
            {
                foreach (var a in e.Attributes().Where(a => !a.IsNamespaceDeclaration && !IsIgnorable(e, a.Name)))
                {
                    if (a.Name != XName.Get("Key", X) && a.Name != XName.Get("DataType", X))
                        throw Error(ctx, a, "DataTemplate attribute not supported: " + a.Name.LocalName);
                }
                var content = e.Elements().ToList();
                if (content.Count != 1 || e.Nodes().OfType<XText>().Any(t => !string.IsNullOrWhiteSpace(t.Value)))
                    throw Error(ctx, e, "a DataTemplate needs exactly one element");
                return new DataTemplate { Template = new TemplateSource { Content = content[0], File = ctx.File, Component = ctx.Component, ScopeChain = scope } };
            }
            var type = ResolveType(ctx, e, e.Name);
            object obj;
            try
            {
                obj = Activator.CreateInstance(type);
            }
            catch (Exception ex)
            {
                throw Error(ctx, e, "cannot create " + type.FullName + ": " + (ex.InnerException ?? ex).Message, ex.InnerException ?? ex);
            }
            Apply(ctx, obj, e, scope);
            return obj;
        }

        static bool IsIgnorable(XElement e, XName name)
        {
            if (name.NamespaceName == Compatibility)
                return true;
            for (var at = e; at != null; at = at.Parent)
            {
                var ignorable = (string)at.Attribute(XName.Get("Ignorable", Compatibility));
                if (ignorable != null && ignorable.Split(' ').Any(p => at.GetNamespaceOfPrefix(p)?.NamespaceName == name.NamespaceName))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Applies an element's attributes, property elements and content to its object.
        /// </summary>
        static void Apply(Context ctx, object obj, XElement e, Scope outer)
        {
            var scope = new Scope { Object = obj, Outer = outer };
            foreach (var a in e.Attributes())
            {
                if (a.IsNamespaceDeclaration || IsIgnorable(e, a.Name))
                    continue;
                try
                {
                    ApplyAttribute(ctx, obj, e, a, scope);
                }
                catch (Exception ex) when (!(ex is XamlParseException))
                {
                    throw Error(ctx, a, "cannot set " + a.Name.LocalName + "=\"" + a.Value + "\" on " + obj.GetType().Name + ": " + ex.Message, ex);
                }
            }

            var content = new List<object>();
            XObject contentAt = null;
            foreach (var node in e.Nodes())
            {
                if (node is XElement child && !IsIgnorable(e, child.Name))
                {
                    if (child.Name.LocalName.Contains('.'))
                        ApplyPropertyElement(ctx, obj, child, scope);
                    else
                    {
                        contentAt = contentAt ?? child;
                        content.Add(Keyed(ctx, child, Create(ctx, child, scope)));
                    }
                }
                else if (node is XText text && !string.IsNullOrWhiteSpace(text.Value))
                {
                    contentAt = contentAt ?? text;
                    content.Add(string.Join(" ", text.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)));
                }
            }
            if (content.Count == 0)
                return;
            if (obj is IDictionary || obj is IList && ContentProperty(obj.GetType()) == null)
            {
                AddItems(ctx, contentAt, obj, obj, content);
                return;
            }
            var property = ContentProperty(obj.GetType()) ?? throw Error(ctx, contentAt, obj.GetType().Name + " has no content property");
            SetOrAdd(ctx, contentAt, obj, property, content);
        }

        /// <summary>
        /// Pairs an object with its x:Key, when it has one, for a dictionary to take.
        /// </summary>
        static object Keyed(Context ctx, XElement e, object value)
        {
            var key = (string)e.Attribute(XName.Get("Key", X));
            return key == null ? value : new KeyValuePair<object, object>(key, value);
        }

        /// <summary>
        /// The most derived property of that name (a property hidden with new is skipped).
        /// </summary>
        static PropertyInfo FindProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0)
                    return p;
            }
            return null;
        }

        static PropertyInfo ContentProperty(Type type)
        {
            var name = type.GetCustomAttribute<ContentPropertyAttribute>(true)?.Name;
            return name == null ? null : FindProperty(type, name);
        }

        static void ApplyAttribute(Context ctx, object obj, XElement e, XAttribute a, Scope scope)
        {
            if (a.Name.NamespaceName == X)
            {
                switch (a.Name.LocalName)
                {
                    case "Class":
                        if (e.Parent != null)
                            throw Error(ctx, a, "x:Class is only allowed on the root element");
                        return;
                    case "Key":
                        return;
                    case "Name":
                        SetName(ctx, obj, a.Value);
                        return;
                    default:
                        throw Error(ctx, a, "x:" + a.Name.LocalName + " not supported");
                }
            }
            var name = a.Name.LocalName;
            if (name.Contains('.'))
            {
                // An attached property: Owner.Property="value" calls Owner.SetProperty(obj, value).
                var parts = name.Split('.');
                var owner = ResolveType(ctx, a, XName.Get(parts[0], a.Name.NamespaceName == "" ? e.GetDefaultNamespace().NamespaceName : a.Name.NamespaceName));
                var setter = owner.GetMethod("Set" + parts[1], BindingFlags.Public | BindingFlags.Static);
                if (setter == null || setter.GetParameters().Length != 2)
                    throw Error(ctx, a, "attached property not supported: " + name);
                setter.Invoke(null, new[] { obj, FromString(ctx, a, e, a.Value, setter.GetParameters()[1].ParameterType) });
                return;
            }
            if (name == "Name" && obj is FrameworkElement)
            {
                SetName(ctx, obj, a.Value);
                return;
            }
            var type = obj.GetType();
            var ev = type.GetEvent(name);
            if (ev != null)
            {
                ev.AddEventHandler(obj, Handler(ctx, a, ev.EventHandlerType, a.Value));
                return;
            }
            var property = FindProperty(type, name);
            if (property == null || !(property.GetMethod ?? property.SetMethod).IsPublic)
                throw Error(ctx, a, "unknown member " + name + " of " + type.Name);
            if (IsMarkup(a.Value))
            {
                var m = ParseMarkup(ctx, a, a.Value);
                if (m.Name == "StaticResource")
                    SetValue(property, obj, ConvertValue(FindResource(ctx, a, m, scope), property.PropertyType));
                else
                    ctx.Deferred.Add(new BindingExpression(ctx, a, m, obj, property, scope).Start);
                return;
            }
            SetValue(property, obj, FromString(ctx, a, e, a.Value, property.PropertyType));
        }

        static void SetValue(PropertyInfo property, object obj, object value)
        {
            if (!property.CanWrite || property.SetMethod == null || !property.SetMethod.IsPublic)
                throw new InvalidOperationException("the property " + property.Name + " is read-only");
            property.SetValue(obj, value);
        }

        /// <summary>
        /// Names the element and sets the x:Class object's field of that name.
        /// </summary>
        static void SetName(Context ctx, object obj, string name)
        {
            if (obj is FrameworkElement fe)
                fe.Name = name;
            if (!ctx.InTemplate)
                ctx.Component.GetType().GetField(name, Instance)?.SetValue(ctx.Component, obj);
        }

        static void ApplyPropertyElement(Context ctx, object obj, XElement e, Scope scope)
        {
            var parts = e.Name.LocalName.Split('.');
            if (parts.Length != 2 || e.Attributes().Any(a => !a.IsNamespaceDeclaration))
                throw Error(ctx, e, "property element not supported: " + e.Name.LocalName);
            var owner = ResolveType(ctx, e, XName.Get(parts[0], e.Name.NamespaceName));
            var values = e.Elements().Where(c => !IsIgnorable(e, c.Name)).Select(c => Keyed(ctx, c, Create(ctx, c, scope))).ToList();
            var text = string.Concat(e.Nodes().OfType<XText>().Select(t => t.Value)).Trim();
            if (owner.IsInstanceOfType(obj))
            {
                var property = FindProperty(owner, parts[1]) ?? throw Error(ctx, e, "unknown member " + parts[1] + " of " + owner.Name);
                if (values.Count == 0 && text.Length > 0)
                    SetValue(property, obj, FromString(ctx, e, e, text, property.PropertyType));
                else
                    SetOrAdd(ctx, e, obj, property, values);
                return;
            }
            // An attached collection: Owner.GetProperty(obj) receives the elements.
            var getter = owner.GetMethod("Get" + parts[1], BindingFlags.Public | BindingFlags.Static);
            if (getter == null || getter.GetParameters().Length != 1)
                throw Error(ctx, e, "attached property element not supported: " + e.Name.LocalName);
            AddItems(ctx, e, obj, getter.Invoke(null, new[] { obj }), values);
        }

        /// <summary>
        /// Sets a property to the one value given, or adds the values to the collection it holds.
        /// </summary>
        static void SetOrAdd(Context ctx, XObject at, object obj, PropertyInfo property, List<object> values)
        {
            var current = property.CanRead ? property.GetValue(obj) : null;
            if (values.Count == 1 && !(values[0] is KeyValuePair<object, object>) && property.SetMethod?.IsPublic == true
                && (values[0] == null || property.PropertyType.IsInstanceOfType(values[0]) || values[0] is string))
            {
                property.SetValue(obj, ConvertValue(values[0], property.PropertyType));
                Adopt(obj, values[0]);
                return;
            }
            if (current is IList || current is IDictionary || current?.GetType().GetMethod("Add") != null)
            {
                AddItems(ctx, at, obj, current, values);
                return;
            }
            throw Error(ctx, at, "cannot set " + property.Name + " of " + obj.GetType().Name + " to " + string.Join(", ", values.Select(v => v?.GetType().Name)));
        }

        static void AddItems(Context ctx, XObject at, object owner, object collection, List<object> values)
        {
            foreach (var value in values)
            {
                if (collection is IDictionary dictionary)
                {
                    if (!(value is KeyValuePair<object, object> pair))
                        throw Error(ctx, at, value?.GetType().Name + " in a resource dictionary needs an x:Key");
                    dictionary[pair.Key] = pair.Value;
                    continue;
                }
                if (value is KeyValuePair<object, object>)
                    throw Error(ctx, at, "x:Key outside a resource dictionary");
                if (collection is IList list)
                    list.Add(value);
                else
                    collection.GetType().GetMethod("Add").Invoke(collection, new[] { value });
                Adopt(owner, value);
            }
        }

        /// <summary>
        /// Gives an element a logical parent when the property it went into did not.
        /// </summary>
        static void Adopt(object owner, object value)
        {
            if (value is FrameworkElement child && owner is FrameworkElement parent && child.Parent == null && child != parent)
                child.Parent = parent;
        }

        /// <summary>
        /// Converts an attribute's text to a property's type.
        /// </summary>
        static object FromString(Context ctx, XObject at, XElement e, string s, Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (IsMarkup(s))
                throw Error(ctx, at, "markup extension not supported here: " + s);
            if (s.StartsWith("{}"))
                s = s.Substring(2);
            if (t == typeof(string) || t == typeof(object))
                return s;
            if (t.IsEnum)
                return Enum.Parse(t, s, true);
            if (t == typeof(bool))
                return bool.Parse(s);
            if (t == typeof(double) && s.Equals("Auto", StringComparison.OrdinalIgnoreCase))
                return double.NaN;
            if (t.IsPrimitive)
                return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
            if (t == typeof(Type))
            {
                var colon = s.IndexOf(':');
                var ns = colon < 0 ? e.GetDefaultNamespace() : e.GetNamespaceOfPrefix(s.Substring(0, colon)) ?? throw Error(ctx, at, "unknown prefix in " + s);
                return ResolveType(ctx, at, ns + s.Substring(colon + 1));
            }
            if (t == typeof(Uri))
                return new Uri(s, UriKind.RelativeOrAbsolute);
            if (t == typeof(TimeSpan))
                return TimeSpan.Parse(s, CultureInfo.InvariantCulture);
            var parse = t.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
            if (parse != null)
                return parse.Invoke(null, new object[] { s });
            throw Error(ctx, at, "cannot convert \"" + s + "\" to " + t.Name);
        }

        /// <summary>
        /// Converts a bound or resource value to a property's type.
        /// </summary>
        internal static object ConvertValue(object value, Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (t.IsInstanceOfType(value))
                return value;
            if (t == typeof(string))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (t == typeof(Visibility) && value is bool b)
                return b ? Visibility.Visible : Visibility.Collapsed;
            if (t.IsEnum)
                return value is string s ? Enum.Parse(t, s, true) : Enum.ToObject(t, value);
            if (t.IsPrimitive && value is IConvertible)
                return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
            throw new InvalidCastException("cannot convert " + value.GetType().Name + " to " + t.Name);
        }

        static object FindResource(Context ctx, XObject at, Markup m, Scope scope)
        {
            var key = m.Positional ?? (m.Named.TryGetValue("ResourceKey", out var k) ? k : null);
            if (key == null || m.Named.Keys.Any(n => n != "ResourceKey"))
                throw Error(ctx, at, "StaticResource takes one key: " + m.Text);
            for (var s = scope; s != null; s = s.Outer)
            {
                if (s.Object is FrameworkElement fe && fe.HasResources && fe.Resources.TryGetResource(key, out var found))
                    return found;
                if (s.Object is ResourceDictionary rd && rd.TryGetResource(key, out found))
                    return found;
            }
            object value = null;
            if (Application.Current?.Resources.TryGetResource(key, out value) == true)
                return value;
            throw Error(ctx, at, "StaticResource not found: " + key);
        }

        static bool IsMarkup(string s) => s.StartsWith("{") && !s.StartsWith("{}");

        /// <summary>
        /// A parsed markup extension: {Name positional, Key=Value, ...}.
        /// </summary>
        sealed class Markup
        {
            public string Text;
            public string Name;
            public string Positional;
            public Dictionary<string, string> Named = new Dictionary<string, string>();
        }

        static Markup ParseMarkup(Context ctx, XObject at, string s)
        {
            s = s.Trim();
            if (!s.EndsWith("}"))
                throw Error(ctx, at, "markup extension not closed: " + s);
            var body = s.Substring(1, s.Length - 2).Trim();
            int space = body.IndexOfAny(new[] { ' ', ',' });
            var m = new Markup { Text = s, Name = space < 0 ? body : body.Substring(0, space) };
            var rest = space < 0 ? "" : body.Substring(space);
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < rest.Length; i++)
            {
                if (rest[i] == '{') depth++;
                else if (rest[i] == '}') depth--;
                else if (rest[i] == ',' && depth == 0)
                {
                    parts.Add(rest.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(rest.Substring(start));
            foreach (var part in parts.Select(p => p.Trim()).Where(p => p.Length > 0))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && (part.IndexOf('{') < 0 || eq < part.IndexOf('{')))
                    m.Named[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
                else if (m.Positional == null && m.Named.Count == 0)
                    m.Positional = part;
                else
                    throw Error(ctx, at, "markup extension argument not understood: " + part + " in " + s);
            }
            if (m.Name != "StaticResource" && m.Name != "Binding" && m.Name != "x:Bind")
                throw Error(ctx, at, "markup extension not supported: {" + m.Name + "}");
            return m;
        }

        /// <summary>
        /// An event handler calling a code-behind method by name or a {x:Bind Path.Method}; the method
        /// takes the event's arguments or none.
        /// </summary>
        static Delegate Handler(Context ctx, XAttribute a, Type delegateType, string value)
        {
            var invoke = delegateType.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Func<object[], object> call;
            if (IsMarkup(value))
            {
                var m = ParseMarkup(ctx, a, value);
                if (m.Name != "x:Bind" || m.Named.Count > 0 || m.Positional == null)
                    throw Error(ctx, a, "event " + a.Name.LocalName + " supports only a method name or {x:Bind Path.Method}: " + value);
                var path = m.Positional.Split('.');
                var component = ctx.Component;
                call = args =>
                {
                    object target = component;
                    for (int i = 0; i < path.Length - 1 && target != null; i++)
                        target = BindingExpression.GetMember(target, path[i]);
                    if (target == null)
                        throw new NullReferenceException("x:Bind " + m.Positional + ": the path is null");
                    return CallMethod(target, FindMethod(target.GetType(), path[path.Length - 1], args.Length) ?? throw new MissingMethodException(target.GetType().Name, path[path.Length - 1]), args);
                };
                if (path.Length == 1 && component != null && FindMethod(component.GetType(), path[0], parameters.Length) == null)
                    throw Error(ctx, a, "no method " + path[0] + " on " + component.GetType().Name);
            }
            else
            {
                var component = ctx.Component;
                // FindMethod accepts the first method of that name that has no parameters or the
                // event's number of parameters, whatever their types. UWP's XAML compiler requires
                // a plain handler name to match the event's delegate signature; only {x:Bind}
                // event handlers may take no parameters.
                var method = component == null ? null : FindMethod(component.GetType(), value, parameters.Length);
                if (method == null)
                    throw Error(ctx, a, "no method " + value + " for event " + a.Name.LocalName + " on " + (component?.GetType().Name ?? "a template"));
                call = args => CallMethod(component, method, args);
            }
            var body = Expression.Invoke(Expression.Constant(call), Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
            return Expression.Lambda(delegateType, body, parameters).Compile();
        }

        static MethodInfo FindMethod(Type type, string name, int argumentCount)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var method = t.GetMethods(Instance | BindingFlags.DeclaredOnly).FirstOrDefault(mi => mi.Name == name && (mi.GetParameters().Length == 0 || mi.GetParameters().Length == argumentCount));
                if (method != null)
                    return method;
            }
            return null;
        }

        static object CallMethod(object target, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                global::System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// A {x:Bind} or {Binding} on one property: the source path is followed (and, unless
        /// OneTime, watched through INotifyPropertyChanged); TwoWay writes the target's changes back.
        /// </summary>
        sealed class BindingExpression
        {
            readonly object target;
            readonly PropertyInfo property;
            readonly string[] path;
            readonly BindingMode mode;
            readonly IValueConverter converter;
            readonly object converterParameter;
            readonly bool fromDataContext;
            readonly object component;
            readonly string text;
            readonly List<(INotifyPropertyChanged, PropertyChangedEventHandler)> watched = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
            object leaf;
            bool updating;

            public BindingExpression(Context ctx, XAttribute at, Markup m, object target, PropertyInfo property, Scope scope)
            {
                this.target = target;
                this.property = property;
                text = ctx.File + ": " + m.Text;
                var isBind = m.Name == "x:Bind";
                // Inside a template an {x:Bind} reads the element's DataContext at run time, and
                // x:DataType is accepted but otherwise unused. UWP instead compiles x:Bind in a
                // DataTemplate against the class named by x:DataType.
                fromDataContext = !isBind || ctx.InTemplate;
                component = ctx.Component;
                var pathText = m.Positional;
                foreach (var pair in m.Named)
                {
                    switch (pair.Key)
                    {
                        case "Path":
                            pathText = pair.Value;
                            break;
                        case "Mode":
                            mode = (BindingMode)Enum.Parse(typeof(BindingMode), pair.Value);
                            break;
                        case "Converter":
                            var cm = ParseMarkup(ctx, at, pair.Value);
                            if (cm.Name != "StaticResource")
                                throw Error(ctx, at, "Converter must be a StaticResource: " + m.Text);
                            converter = FindResource(ctx, at, cm, scope) as IValueConverter ?? throw Error(ctx, at, "not an IValueConverter: " + pair.Value);
                            break;
                        case "ConverterParameter":
                            converterParameter = pair.Value;
                            break;
                        default:
                            throw Error(ctx, at, "binding property not supported: " + pair.Key + " in " + m.Text);
                    }
                }
                if (mode == 0)
                    mode = isBind ? BindingMode.OneTime : BindingMode.OneWay;
                path = string.IsNullOrEmpty(pathText) || pathText == "." ? new string[0] : pathText.Split('.');
                if (isBind && !ctx.InTemplate && path.Length == 0)
                    throw Error(ctx, at, "x:Bind needs a path: " + m.Text);
                if (!property.CanWrite || property.SetMethod?.IsPublic != true)
                    throw Error(ctx, at, "the property " + property.Name + " is read-only: " + m.Text);
                if (fromDataContext && !(target is FrameworkElement))
                    throw Error(ctx, at, "{Binding} needs an element with a DataContext: " + m.Text);
            }

            public void Start()
            {
                if (fromDataContext)
                    ((FrameworkElement)target).PropertyChanged += (s, e) =>
                    {
                        if (e.PropertyName == nameof(FrameworkElement.DataContext))
                            Refresh();
                    };
                if (mode == BindingMode.TwoWay && target is INotifyPropertyChanged notifying)
                    notifying.PropertyChanged += (s, e) =>
                    {
                        if (e.PropertyName == property.Name && !updating)
                            WriteBack();
                    };
                Refresh();
            }

            /// <summary>
            /// Walks the path from the source again, watching each step, and sets the target.
            /// </summary>
            void Refresh()
            {
                foreach (var (source, handler) in watched)
                    source.PropertyChanged -= handler;
                watched.Clear();
                object value = fromDataContext ? ((FrameworkElement)target).DataContext : component;
                leaf = null;
                for (int i = 0; i < path.Length && value != null; i++)
                {
                    if (mode != BindingMode.OneTime && value is INotifyPropertyChanged source)
                    {
                        var name = path[i];
                        PropertyChangedEventHandler handler = (s, e) =>
                        {
                            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                                Refresh();
                        };
                        source.PropertyChanged += handler;
                        watched.Add((source, handler));
                    }
                    leaf = value;
                    value = GetMember(value, path[i]);
                }
                if (converter != null)
                    value = converter.Convert(value, property.PropertyType, converterParameter, string.Empty);
                updating = true;
                try
                {
                    property.SetValue(target, ConvertValue(value, property.PropertyType));
                }
                catch (Exception ex) when (!(ex is TargetInvocationException))
                {
                    throw new XamlParseException(text + ": " + ex.Message, ex);
                }
                finally
                {
                    updating = false;
                }
            }

            /// <summary>
            /// Writes the target's value to the path's last member.
            /// </summary>
            void WriteBack()
            {
                if (leaf == null || path.Length == 0)
                    return;
                var value = property.GetValue(target);
                var name = path[path.Length - 1];
                var p = FindProperty(leaf.GetType(), name);
                var type = p?.PropertyType ?? leaf.GetType().GetField(name, Instance)?.FieldType ?? typeof(object);
                if (converter != null)
                    value = converter.ConvertBack(value, type, converterParameter, string.Empty);
                value = ConvertValue(value, type);
                if (p != null)
                    p.SetValue(leaf, value);
                else
                    leaf.GetType().GetField(name, Instance)?.SetValue(leaf, value);
            }

            /// <summary>
            /// A property's or field's value by name.
            /// </summary>
            public static object GetMember(object obj, string name)
            {
                var type = obj.GetType();
                var p = FindProperty(type, name);
                if (p != null)
                    return p.GetValue(obj);
                var f = type.GetField(name, Instance);
                if (f != null)
                    return f.GetValue(obj);
                // The exception leaves Refresh, and so Start, without being wrapped, because the
                // path walk runs outside Refresh's try. UWP {Binding} does not throw for an
                // unresolved path; it reports a binding error in debug output.
                throw new MissingMemberException(type.Name, name);
            }
        }
    }
}
