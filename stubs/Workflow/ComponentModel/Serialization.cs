// Stand-in for Windows Workflow Foundation 3 (System.Workflow.ComponentModel.Serialization), written for this project
// from its callers (001_Workflow's WorkflowInstanceMgr, through WorkflowRuntime.CreateWorkflow(XmlReader, ...); the
// designer code of 002 names the namespace in a using); not Microsoft's code.
// Reads workflow markup (XOML), the XML form of an activity tree:
// - an element is an object: its type's namespace comes from the element's XML namespace, either
//   "clr-namespace:Some.Namespace;Assembly=Some.Assembly" (Assembly may be left out: the loaded assemblies are searched)
//   or WF3's "http://schemas.microsoft.com/winfx/2006/xaml/workflow" (System.Workflow.Activities, .Activities.Rules and
//   .ComponentModel of this stand-in);
// - an attribute sets the property of its name from its text through the property type's TypeConverter; x:Name
//   ("http://schemas.microsoft.com/winfx/2006/xaml") sets Name; a property of type Type takes "{x:Type prefix:Name}";
// - a child element named "Owner.Property" sets that property to the object of its one child element;
// - any other child element is an activity added to the composite activity's Activities.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace System.Workflow.ComponentModel.Serialization
{
    internal static class WorkflowMarkupReader
    {
        private const string WorkflowNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/workflow";
        private static readonly XName XamlName = XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml");
        private static readonly string[] WorkflowClrNamespaces =
        {
            "System.Workflow.Activities", "System.Workflow.Activities.Rules", "System.Workflow.ComponentModel"
        };
        private static readonly Regex TypeExtension = new Regex(@"^\{x:Type\s+(?:(\w+):)?([\w.]+)\s*\}$");

        internal static object Read(XmlReader reader)
        {
            return ReadObject(XElement.Load(reader, LoadOptions.SetLineInfo));
        }

        private static object ReadObject(XElement element)
        {
            object value = Activator.CreateInstance(ResolveType(element.Name.NamespaceName, element.Name.LocalName, element));
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                if (attribute.Name == XamlName || attribute.Name.Namespace == XNamespace.None)
                {
                    string name = attribute.Name == XamlName ? "Name" : attribute.Name.LocalName;
                    PropertyInfo property = Property(value, name, element);
                    property.SetValue(value, Convert(attribute.Value, property.PropertyType, element), null);
                }
                else
                {
                    throw Error(element, "does not know the attribute " + attribute.Name + ".");
                }
            }
            foreach (XElement child in element.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                if (dot > 0)
                {
                    XElement[] content = child.Elements().ToArray();
                    if (content.Length != 1)
                    {
                        throw Error(child, "must hold one element, the property's value.");
                    }
                    Property(value, child.Name.LocalName.Substring(dot + 1), child).SetValue(value, ReadObject(content[0]), null);
                    continue;
                }
                CompositeActivity composite = value as CompositeActivity;
                Activity activity = ReadObject(child) as Activity;
                if (composite == null || activity == null)
                {
                    throw Error(child, "is not an activity inside a composite activity.");
                }
                composite.Activities.Add(activity);
            }
            return value;
        }

        private static PropertyInfo Property(object value, string name, XElement element)
        {
            PropertyInfo property = value.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.CanWrite)
            {
                throw Error(element, "has no settable property " + name + ".");
            }
            return property;
        }

        private static object Convert(string text, Type type, XElement element)
        {
            if (type == typeof(Type))
            {
                Match match = TypeExtension.Match(text.Trim());
                if (!match.Success)
                {
                    throw Error(element, "takes a type as {x:Type prefix:Name}, not " + text + ".");
                }
                XNamespace ns = match.Groups[1].Success ? element.GetNamespaceOfPrefix(match.Groups[1].Value) : element.GetDefaultNamespace();
                if (ns == null)
                {
                    throw Error(element, "uses the undeclared prefix " + match.Groups[1].Value + ".");
                }
                return ResolveType(ns.NamespaceName, match.Groups[2].Value, element);
            }
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }

        private static Type ResolveType(string xmlNamespace, string name, XElement element)
        {
            Type type = null;
            if (xmlNamespace == WorkflowNamespace)
            {
                type = WorkflowClrNamespaces.Select(n => typeof(Activity).Assembly.GetType(n + "." + name)).FirstOrDefault(t => t != null);
            }
            else if (xmlNamespace.StartsWith("clr-namespace:", StringComparison.Ordinal))
            {
                string[] parts = xmlNamespace.Substring("clr-namespace:".Length).Split(';');
                string fullName = parts[0].Trim() + "." + name;
                string assembly = parts.Skip(1).Select(p => p.Trim()).Where(p => p.StartsWith("Assembly=", StringComparison.Ordinal))
                    .Select(p => p.Substring("Assembly=".Length)).FirstOrDefault();
                type = assembly != null
                    ? Type.GetType(fullName + ", " + assembly, false)
                    : AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
            }
            if (type == null)
            {
                throw Error(element, "names the type " + name + " of XML namespace \"" + xmlNamespace + "\", which cannot be found.");
            }
            return type;
        }

        private static Exception Error(XElement element, string message)
        {
            IXmlLineInfo line = element;
            return new InvalidOperationException(string.Format("Workflow markup, element {0}{1}: {2}", element.Name.LocalName,
                line.HasLineInfo() ? " (line " + line.LineNumber + ")" : "", message));
        }
    }
}
