// Stand-in for Windows Workflow Foundation 3 (System.Workflow.ComponentModel.Compiler), written for this project
// from its callers (001_Workflow); not Microsoft's code. Validators named by [ActivityValidator] are run by
// WorkflowRuntime.CreateWorkflow over every activity of the new instance; an error that is not a warning stops it.
using System;
using System.Collections.ObjectModel;

namespace System.Workflow.ComponentModel.Compiler
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityValidatorAttribute : Attribute
    {
        internal readonly Type ValidatorType;

        public ActivityValidatorAttribute(Type validatorType)
        {
            ValidatorType = validatorType;
        }
    }

    public sealed class ValidationManager
    {
        internal ValidationManager()
        {
        }
    }

    public sealed class ValidationError
    {
        internal readonly string ErrorText;
        internal readonly bool IsWarning;

        public ValidationError(string errorText, int errorNumber, bool isWarning)
        {
            ErrorText = errorText;
            IsWarning = isWarning;
        }
    }

    public sealed class ValidationErrorCollection : Collection<ValidationError>
    {
    }

    public class ActivityValidator
    {
        public virtual ValidationErrorCollection Validate(ValidationManager manager, object obj)
        {
            return new ValidationErrorCollection();
        }
    }
}
