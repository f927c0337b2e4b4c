using System.Collections.Generic;

using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace ExcelDBTools.classes
{
    /// <summary>
    /// Collects every SELECT statement of a parsed script, in the order they are visited.
    /// </summary>
    public class SelectVisitor : TSqlFragmentVisitor
    {
        public readonly List<SelectStatement> SelectStatements = new List<SelectStatement>();

        public override void Visit(SelectStatement node)
        {
            SelectStatements.Add(node);
        }
    }
}
