/*
 * Maps a SqlId to a table name, with its own row id.
 */
namespace ValvoLor
{
    public class sqlTableNames
    {
        public int SqlId { get; set; }
        public string sqlTableName { get; set; }
        public int SqlTbaleId { get; set; }
    }
}
