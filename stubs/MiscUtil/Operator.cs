// Stand-in for MiscUtil's generic Operator class (Jon Skeet's MiscUtil is not served by NuGet here).
// Only the comparisons that ArgumentValidator (014) calls, done through the type's default comparer.
using System.Collections.Generic;

namespace MiscUtil
{
    public static class Operator
    {
        public static bool GreaterThan<T>(T value1, T value2)
        {
            return Comparer<T>.Default.Compare(value1, value2) > 0;
        }

        public static bool GreaterThanOrEqual<T>(T value1, T value2)
        {
            return Comparer<T>.Default.Compare(value1, value2) >= 0;
        }

        public static bool LessThan<T>(T value1, T value2)
        {
            return Comparer<T>.Default.Compare(value1, value2) < 0;
        }

        public static bool LessThanOrEqual<T>(T value1, T value2)
        {
            return Comparer<T>.Default.Compare(value1, value2) <= 0;
        }

        public static bool Equal<T>(T value1, T value2)
        {
            return EqualityComparer<T>.Default.Equals(value1, value2);
        }

        public static bool NotEqual<T>(T value1, T value2)
        {
            return !EqualityComparer<T>.Default.Equals(value1, value2);
        }
    }
}
