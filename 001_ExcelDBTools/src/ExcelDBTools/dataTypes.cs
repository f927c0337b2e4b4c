/*
 * Row shape holding a single data type name.
 */
namespace ExcelDBTools
{
    public class dataTypes
    {
        public string dataType { get; set; }
    }
}
