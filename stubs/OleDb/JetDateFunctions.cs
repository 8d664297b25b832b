// Jet's date functions that the report SQL uses and SQLite lacks (Year, Month, DateValue), as
// SQLite functions under the same names. Mono.Data.Sqlite binds every class marked with
// SqliteFunction in the loaded assemblies to each connection it opens.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    [SqliteFunction(Name = "Year", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetYearFunction : SqliteFunction
    {
        public override object Invoke(object[] args) { return JetDate(args[0], date => date.Year); }

        internal static object JetDate(object value, Func<DateTime, object> part)
        {
            return value == null || value is DBNull ? DBNull.Value
                : part(DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
        }
    }

    [SqliteFunction(Name = "Month", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetMonthFunction : SqliteFunction
    {
        public override object Invoke(object[] args) { return JetYearFunction.JetDate(args[0], date => date.Month); }
    }

    [SqliteFunction(Name = "DateValue", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetDateValueFunction : SqliteFunction
    {
        public override object Invoke(object[] args) { return JetYearFunction.JetDate(args[0], date => date.Date); }
    }
}
