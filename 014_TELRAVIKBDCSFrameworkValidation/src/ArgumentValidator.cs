using System;
using System.Collections.Generic;
using System.Linq;
using MiscUtil;

namespace TELRAVIK.Framework.Validation
{
    /// <summary>
    /// Collects failures from a chain of checks and reports them all at once from End. Instances
    /// come only from Begin, because the constructor is private.
    /// </summary>
    public sealed class ArgumentValidator
    {
        /// <summary>
        /// Each instance has its own list. End never clears it, so a validator reused after End
        /// would report the earlier failures again.
        /// </summary>
        private List<string> _errorMsgs = new List<string>();
        private const string ValueCanNotBeNull = "Paramter {0} can not be null.";
        private const string ValueIsNotGreaterThan = "Paratmer {0} is not greater than {1}.";
        private const string ValueIsNotGreaterThanAndNotEqual = "Paratmer {0} is not greater than or equal to {1}.";
        private const string ValueIsNotLessThan = "Paratmer {0} is not less than {1}.";
        private const string ValueIsNotLessThanAndNotEqual = "Paratmer {0} is not less than or equal to {1}.";

        private ArgumentValidator()
        {
        }

        /// <summary>
        /// Is the not null.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        public ArgumentValidator IsNotNull<T>(T paramter) where T : class
        {
            // Forwards with an empty name, so the {0} slot in any message for this call stays
            // blank.
            return IsNotNull<T>(paramter, string.Empty);
        }

        /// <summary>
        /// Is the not null.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="parameter">The paramter.</param>
        /// <param name="parameterName">Name of the paramter.</param>
        public ArgumentValidator IsNotNull<T>(T parameter, string parameterName) where T : class
        {
            // The class constraint keeps value types, including nullable structs, out of this
            // check.
            if (parameter == null)
            {
                _errorMsgs.Add(string.Format(ValueCanNotBeNull, parameterName));
            }

            // Each check runs as soon as it is called, not at End. Returning this lets the next
            // check chain on.
            return this;
        }

        /// <summary>
        /// Is the greater than.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="parameter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        public ArgumentValidator IsGreaterThan<T>(T parameter, T targe) where T : struct,IComparable
        {
            // A message is recorded whenever the comparison is false. For example,
            // IsGreaterThan(5, 5) records a failure, while IsGreaterThanOrEqual(5, 5) passes.
            if (!Operator.GreaterThan(parameter, targe))
            {
                // The target fills the {1} slot through its ToString, so the text follows the
                // current culture's number format.
                _errorMsgs.Add(string.Format(ValueIsNotGreaterThan, "", targe));
            }

            return this;
        }

        /// <summary>
        /// Is the greater than.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="parameter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        /// <param name="parameterName">Name of the paramter.</param>
        public ArgumentValidator IsGreaterThan<T>(T parameter, T targe, string parameterName) where T : struct,IComparable
        {
            // Operator applies the comparison operators of T itself rather than calling
            // IComparable.CompareTo.
            if (!Operator.GreaterThan(parameter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotGreaterThan, parameterName, targe));
            }

            return this;
        }

        /// <summary>
        /// Is the greater than or equal.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        public ArgumentValidator IsGreaterThanOrEqual<T>(T paramter, T targe) where T : struct,IComparable
        {
            if (!Operator.GreaterThanOrEqual(paramter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotGreaterThanAndNotEqual, "", targe));
            }

            return this;
        }

        /// <summary>
        /// Is the greater than or equal.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        /// <param name="parameterName">Name of the paramter.</param>
        public ArgumentValidator IsGreaterThanOrEqual<T>(T paramter, T targe, string parameterName)
            where T : struct,IComparable
        {
            if (!Operator.GreaterThanOrEqual(paramter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotGreaterThanAndNotEqual, parameterName, targe));
            }

            return this;
        }

        /// <summary>
        /// Is the less than.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        public ArgumentValidator IsLessThan<T>(T paramter, T targe) where T : struct,IComparable
        {
            // Equal values fail here. IsLessThan(3, 3) records a message.
            if (!Operator.LessThan(paramter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotLessThan, "", targe));
            }

            return this;
        }

        /// <summary>
        /// Is the less than.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        /// <param name="parameterName">Name of the paramter.</param>
        public ArgumentValidator IsLessThan<T>(T paramter, T targe, string parameterName) where T : struct,IComparable
        {
            if (!Operator.LessThan(paramter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotLessThan, parameterName, targe));
            }

            return this;
        }

        /// <summary>
        /// Is not equal.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        public ArgumentValidator NotEqual<T>(T paramter, T targe) where T : struct, IComparable
        {
            // A message is recorded only when the two values are equal.
            if (Operator.Equal(paramter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotLessThan, "", targe));
            }

            return this;
        }

        /// <summary>
        /// Is not equal.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        /// <param name="parameterName">Name of the paramter.</param>
        public ArgumentValidator NotEqual<T>(T paramter, T targe, string parameterName) where T : struct, IComparable
        {
            if (Operator.Equal(paramter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotLessThan, parameterName, targe));
            }

            return this;
        }

        /// <summary>
        /// Is equal.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        public ArgumentValidator Equal<T>(T paramter, T targe) where T : struct, IComparable
        {
            // A message is recorded only when the two values differ.
            if (Operator.NotEqual(paramter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotLessThan, "", targe));
            }

            return this;
        }

        /// <summary>
        /// Is equal.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        /// <param name="parameterName">Name of the paramter.</param>
        public ArgumentValidator Equal<T>(T paramter, T targe, string parameterName) where T : struct, IComparable
        {
            if (Operator.NotEqual(paramter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotLessThan, parameterName, targe));
            }

            return this;
        }

        /// <summary>
        /// Is the less than or equal.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        public ArgumentValidator IsLessThanOrEqual<T>(T paramter, T targe) where T : struct,IComparable
        {
            // Equal values pass here. IsLessThanOrEqual(3, 3) records nothing.
            if (!Operator.LessThanOrEqual(paramter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotLessThanAndNotEqual, "", targe));
            }

            return this;
        }

        /// <summary>
        /// Is the less than or equal.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="paramter">The paramter.</param>
        /// <param name="targe">The targe.</param>
        /// <param name="parameterName">Name of the paramter.</param>
        public ArgumentValidator IsLessThanOrEqual<T>(T paramter, T targe, string parameterName)
            where T : struct,IComparable
        {
            if (!Operator.LessThanOrEqual(paramter, targe))
            {
                _errorMsgs.Add(string.Format(ValueIsNotLessThanAndNotEqual, parameterName, targe));
            }

            return this;
        }

        /// <summary>
        /// Ends this instance.
        /// </summary>
        public void End()
        {
            // This guard is needed because Aggregate without a seed throws
            // InvalidOperationException on an empty sequence. With no failures, End returns
            // quietly.
            if (_errorMsgs.Count != 0)
            {
                // Messages are joined with no separator. Two failures become one string in which
                // the second sentence follows the first directly. Only one ArgumentException is
                // thrown, however many checks failed.
                throw new ArgumentException(_errorMsgs.Aggregate((total, next) => total + next));
            }
        }

        /// <summary>
        /// Begins this instance.
        /// </summary>
        /// <returns></returns>
        public static ArgumentValidator Begin()
        {
            // Every Begin returns a fresh validator with an empty list, so separate chains never
            // share failures.
            ArgumentValidator validator = new ArgumentValidator();
            return validator;
        }
    }
}
