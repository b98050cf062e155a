// Stand-in for Windows Workflow Foundation 3 (System.Workflow.Activities.Rules), written for this project from its
// callers (002_OrderWorkflowCSharp, 001's workflow templates); not Microsoft's code.
// Rule conditions live in a resource "<workflow type's full name>.rules" embedded in the workflow's assembly
// (any resource whose name ends in ".<type name>.rules" is taken too), or, for a workflow made from markup, in the
// rules that WorkflowRuntime.CreateWorkflow(XmlReader, XmlReader, ...) read with it; both in this plain form:
//     <RuleDefinitions>
//       <Condition Name="Condition1">OrderAmount &gt; 1000</Condition>
//     </RuleDefinitions>
// A condition is a System.Data expression (DataColumn.Expression syntax) over the workflow's public properties of
// simple types (numbers, strings, bool, DateTime, enums as numbers); it holds when the expression is true.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Workflow.ComponentModel;
using System.Xml;
using System.Xml.Linq;

namespace System.Workflow.Activities.Rules
{
    public class RuleConditionReference : ActivityCondition
    {
        private static readonly Dictionary<Type, Dictionary<string, string>> RulesByType = new Dictionary<Type, Dictionary<string, string>>();
        private static readonly ConditionalWeakTable<Activity, Dictionary<string, string>> RulesByWorkflow = new ConditionalWeakTable<Activity, Dictionary<string, string>>();

        public string ConditionName { get; set; }

        internal override bool Evaluate(Activity activity, IServiceProvider provider)
        {
            Activity workflow = activity;
            while (workflow.Parent != null)
            {
                workflow = workflow.Parent;
            }

            Dictionary<string, string> rules;
            if (!RulesByWorkflow.TryGetValue(workflow, out rules))
            {
                rules = ReadRules(workflow.GetType());
            }
            string expression;
            if (!rules.TryGetValue(ConditionName, out expression))
            {
                throw new InvalidOperationException(string.Format("The rules of {0} hold no condition {1}.", workflow.GetType().FullName, ConditionName));
            }

            DataTable table = new DataTable();
            List<object> values = new List<object>();
            foreach (PropertyInfo property in workflow.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = property.PropertyType;
                if (!property.CanRead || property.GetIndexParameters().Length > 0 || Type.GetTypeCode(type) == TypeCode.Object
                    || table.Columns.Contains(property.Name))
                {
                    continue;
                }
                if (type.IsEnum)
                {
                    type = Enum.GetUnderlyingType(type);
                }
                object value = property.GetValue(workflow, null);
                table.Columns.Add(property.Name, type);
                values.Add(value == null ? DBNull.Value : Convert.ChangeType(value, type));
            }
            table.Rows.Add(values.ToArray());
            return table.Select(expression).Length == 1;
        }

        private static Dictionary<string, string> ReadRules(Type workflowType)
        {
            lock (RulesByType)
            {
                Dictionary<string, string> rules;
                if (RulesByType.TryGetValue(workflowType, out rules))
                {
                    return rules;
                }

                Assembly assembly = workflowType.Assembly;
                string[] names = assembly.GetManifestResourceNames();
                string name = names.FirstOrDefault(n => n == workflowType.FullName + ".rules")
                    ?? names.FirstOrDefault(n => n == workflowType.Name + ".rules" || n.EndsWith("." + workflowType.Name + ".rules"));
                if (name == null)
                {
                    throw new InvalidOperationException(string.Format("No resource {0}.rules in {1}.", workflowType.FullName, assembly.GetName().Name));
                }

                using (Stream stream = assembly.GetManifestResourceStream(name))
                {
                    rules = ReadRules(XDocument.Load(stream));
                }
                RulesByType.Add(workflowType, rules);
                return rules;
            }
        }

        // The rules of a workflow made from markup.
        internal static void AttachRules(Activity workflow, XmlReader rulesReader)
        {
            RulesByWorkflow.Add(workflow, ReadRules(XDocument.Load(rulesReader)));
        }

        private static Dictionary<string, string> ReadRules(XDocument document)
        {
            Dictionary<string, string> rules = new Dictionary<string, string>();
            foreach (XElement condition in document.Root.Elements("Condition"))
            {
                rules.Add((string)condition.Attribute("Name"), condition.Value.Trim());
            }
            return rules;
        }
    }
}
