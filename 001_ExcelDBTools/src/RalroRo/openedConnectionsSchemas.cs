/*
 * Holds the table and view schemas read for one connection id, plus a success flag.
 */
namespace RalroRo
{
using System.Data;
using System.Data.SqlClient;

public class openedConnectionsSchemas
{
    public int connectionId { get; set; }

    public DataTable schemaTables { get; set; }

    public DataTable schemaViews { get; set; }

    public bool success;
}
}
