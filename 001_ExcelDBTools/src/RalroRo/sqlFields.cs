/*
 * Pairs a field name with its table, as written in SQL and as resolved.
 */
namespace RalroRo
{
public class sqlFields
{
    public string tableNameFromSql { get; set; }

    public string realTableName { get; set; }

    public string justFieldName { get; set; }

    public int sqlDtlId { get; set; }
}
}
