/*
 * Row shape for connection types: a type code and its description.
 */
namespace ExcelDBTools
{
    public class connectionTypes
    {
        public string connectionType { get; set; }
        public string connectionTypeDescription { get; set; }
    }
}
