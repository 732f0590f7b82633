// Stand-in for the Silverlight runtime: a small XAML reader.
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    static class Xaml
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        internal static object Load(string xaml, object root, object component)
        {
            var element = XElement.Parse(xaml);
            root = root ?? Create(element);
            Apply(root, element, component ?? root);
            return root;
        }

        /// <summary>
        /// Elements without a clr-namespace are matched by short name only, against the public
        /// types of this assembly.
        /// </summary>
        static Type Find(string name) => typeof(Xaml).Assembly.GetTypes().First(t => t.IsPublic && t.Name == name);

        static object Create(XElement element)
        {
            string name = element.Name.LocalName, ns = element.Name.NamespaceName;
            var type = (string)element.Attribute(X + "Class") ?? (ns.StartsWith("clr-namespace:") ? ns.Substring(14).Replace(";", "." + name + ";") : null);
            if (type == null)
                return Activator.CreateInstance(Find(name));
            var parts = type.Split(";assembly=");
            return Activator.CreateInstance(Assembly.Load(parts[1]).GetType(parts[0], true));
        }

        static void Apply(object target, XElement element, object component)
        {
            var type = target.GetType();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name != X + "Class"))
            {
                string name = attribute.Name.LocalName, value = attribute.Value;
                int dot = name.IndexOf('.');
                var property = type.GetProperty(name);
                // Attached properties such as Canvas.Left are always parsed as doubles here,
                // whatever the property's type.
                if (dot > 0)
                    ((DependencyObject)target).SetValue((DependencyProperty)Find(name.Substring(0, dot)).GetField(name.Substring(dot + 1) + "Property").GetValue(null), double.Parse(value, CultureInfo.InvariantCulture));
                else if (type.GetEvent(name) is EventInfo e)
                    e.AddEventHandler(target, Handler(e.EventHandlerType, component, value));
                else
                    property.SetValue(target, Convert(value, property.PropertyType));
            }
            // Property elements, whose names contain a dot, are skipped here, whereas the
            // Silverlight XAML parser uses them to set the named property.
            foreach (var child in element.Elements().Where(c => !c.Name.LocalName.Contains('.')))
            {
                var item = Create(child);
                Apply(item, child, component);
                if (target is Panel panel)
                    panel.Children.Add((UIElement)item);
                else
                    type.GetProperty("Content").SetValue(target, item);
            }
        }

        static Delegate Handler(Type type, object component, string name)
        {
            var method = component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var parameters = type.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            var call = Expression.Call(Expression.Constant(component), method, parameters.Zip(method.GetParameters(), (p, m) => Expression.Convert(p, m.ParameterType)));
            return Expression.Lambda(type, call, parameters).Compile();
        }

        static object Convert(string value, Type type)
        {
            if (type.IsEnum)
                return Enum.Parse(type, value);
            if (type != typeof(Thickness))
                return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            var d = value.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            return new Thickness(d[0], d[1], d[2], d[3]);
        }
    }
}
