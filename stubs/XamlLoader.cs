// Part of the stand-in for the Silverlight plug-in runtime: reads a XAML resource with System.Xml
// and builds its element tree by reflection from the element and attribute names.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        // The CLR namespace of the types that each xmlns of the XAML files names.
        private static Dictionary<string, string> namespaces = new Dictionary<string, string>
        {
            { "http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls" },
            { "http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls" }
        };

        public static void Load(object component, Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            Fill(component, document.DocumentElement, component as FrameworkElement);
        }

        private static Type FindType(string xmlns, string name)
        {
            return typeof(XamlLoader).Assembly.GetType(namespaces[xmlns] + "." + name, true);
        }

        private static object Parse(string text, Type type)
        {
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets the element's attributes on target (x:Name also names it in root), then adds its
        /// children: a property element such as Grid.RowDefinitions fills that collection, any
        /// other child goes to Children or else Content.
        /// </summary>
        private static void Fill(object target, XmlElement element, FrameworkElement root)
        {
            foreach (XmlAttribute attribute in element.Attributes)
            {
                string[] parts = attribute.LocalName.Split('.');
                if (attribute.NamespaceURI == XamlNamespace && attribute.LocalName == "Name")
                {
                    ((FrameworkElement)target).Name = attribute.Value;
                    root.nameScope[attribute.Value] = target;
                }
                else if (attribute.NamespaceURI == "" && parts.Length == 2)
                {
                    MethodInfo setter = FindType(element.GetNamespaceOfPrefix(""), parts[0]).GetMethod("Set" + parts[1]);
                    setter.Invoke(null, new object[] { target, Parse(attribute.Value, setter.GetParameters()[1].ParameterType) });
                }
                else if (attribute.NamespaceURI == "")
                {
                    PropertyInfo property = target.GetType().GetProperty(attribute.LocalName);
                    property.SetValue(target, Parse(attribute.Value, property.PropertyType));
                }
            }
            foreach (XmlElement child in element.SelectNodes("*"))
            {
                string[] parts = child.LocalName.Split('.');
                if (parts.Length == 2)
                {
                    foreach (XmlElement item in child.SelectNodes("*"))
                    {
                        ((IList)target.GetType().GetProperty(parts[1]).GetValue(target)).Add(Create(item, root));
                    }
                }
                else if (target.GetType().GetProperty("Children") != null)
                {
                    ((IList)target.GetType().GetProperty("Children").GetValue(target)).Add(Create(child, root));
                }
                else
                {
                    target.GetType().GetProperty("Content").SetValue(target, Create(child, root));
                }
            }
        }

        private static object Create(XmlElement element, FrameworkElement root)
        {
            object created = Activator.CreateInstance(FindType(element.NamespaceURI, element.LocalName));
            Fill(created, element, root);
            return created;
        }
    }
}
