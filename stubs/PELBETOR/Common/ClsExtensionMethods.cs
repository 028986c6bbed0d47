// Stand-in for the maker's PELBETOR.Common.ClsExtensionMethods, only what HosServices uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PELBETOR.Common
{
    public static class ClsExtensionMethods
    {
        /// <summary>
        /// string.Format with this text as the format.
        /// </summary>
        public static string toVFormat(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// A new exception wrapping ex, whose message names the method and the argument values.
        /// </summary>
        public static Exception newException(this Exception ex, MethodBase method, params object[] args)
        {
            string name = method == null ? "" : (method.DeclaringType?.Name + "." + method.Name);
            string values = string.Join(", ", (args ?? new object[0]).Select(a => a == null ? "null" : a.ToString()));
            return new Exception("{0}({1}): {2}".toVFormat(name, values, ex.Message), ex);
        }

        /// <summary>
        /// Path.Combine that takes null as an empty part. Nothing is created on disk.
        /// </summary>
        public static string forceCombinePath(this string path1, string path2)
        {
            return Path.Combine(path1 ?? "", path2 ?? "");
        }

        public static bool IsTrueExistFile(this string path)
        {
            return File.Exists(path);
        }

        public static bool IsNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static bool IsNotNull(this object value)
        {
            return value != null;
        }

        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static string ToHTMLBold(this string value)
        {
            return "<b>" + value + "</b>";
        }

        public static string AddBeginNewLine(this string value)
        {
            return "\n" + value;
        }

        public static T CastToModel<T>(this object value)
        {
            return (T)value;
        }

        public static bool IsTrue(this bool value)
        {
            return value;
        }

        public static bool IsFasle(this bool value)
        {
            return !value;
        }

        /// <summary>
        /// Runs action on each item; a null sequence does nothing.
        /// </summary>
        public static void ForEachIfNotNull<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null)
                return;
            foreach (T item in source)
                action(item);
        }

        /// <summary>
        /// Contains that answers false when either text is null.
        /// </summary>
        public static bool forceContains(this string value, string part)
        {
            return value != null && part != null && value.Contains(part);
        }

        /// <summary>
        /// ToString, "" for null.
        /// </summary>
        public static string toVString(this object value)
        {
            return value?.ToString() ?? "";
        }

        /// <summary>
        /// EndsWith ignoring case that answers false when either text is null.
        /// </summary>
        public static bool endsWith(this string value, string end)
        {
            return value != null && end != null && value.EndsWith(end, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The first item, or a new T when there is none.
        /// </summary>
        public static T FirstOrNew<T>(this IEnumerable<T> source) where T : new()
        {
            foreach (T item in source)
                return item;
            return new T();
        }

        /// <summary>
        /// Reads "yyyy-MM-dd HH:mm:ss", as ClsPostgres.CmdPgSQLConn.GetString writes it.
        /// </summary>
        public static DateTime toDateTime(this string value)
        {
            return DateTime.ParseExact(value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
