/*
 * Single-column row holding the database version as a long.
 */
namespace ExcelDBTools
{
    public class dbVersion
    {
        public long version { get; set; }
    }
}
