using System.Collections.Generic;
using LorveLio.C.Controller;

namespace LorveLio.C.Controller
{
    internal sealed class DatabaseValidationResult
    {
        internal bool IsValid { get; set; }
        internal bool CanRepair { get; set; }
        internal string DatabaseName { get; set; }
        internal string Message { get; set; }
        internal IList<string> MissingTables { get; set; }
        internal IList<DatabaseMissingColumn> MissingColumns { get; set; }
    }

    internal sealed class DatabaseMissingColumn
    {
        internal string TableName { get; set; }
        internal string ColumnName { get; set; }
    }
}
