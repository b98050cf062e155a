// Stand-in for Log4PostSharp's LogAttribute: PostSharp's weaving is not served here, so the attribute only
// marks the code as the first commit has it (with the members it sets) and weaves no logging.
using System;

namespace Log4PostSharp
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class LogAttribute : Attribute
    {
        /// <summary>
        /// Only AttributeExclude exists here; Log4PostSharp's attribute also has log level and text
        /// settings.
        /// </summary>
        public bool AttributeExclude { get; set; }
    }
}
