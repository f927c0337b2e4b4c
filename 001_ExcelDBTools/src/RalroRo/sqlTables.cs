/*
 * Describes one table named in SQL text: its alias, the parts of its name, its full field list and
 * the tables it is paired with.
 */
namespace RalroRo
{
using System.Collections.Generic;

public class sqlTables
{
    public string tableAlias { get; set; }

    public string tableNameFromSql { get; set; }

    public string schema { get; set; }

    public string dbName { get; set; }

    public string justTableName { get; set; }

    public string schemaAndTableName { get; set; }

    public List<string> completeFieldList { get; set; }

    public List<string> pairedWithTableList { get; set; }
}
}
