/*
 * Row shape pairing an integer function type with its description.
 */
namespace ExcelDBTools
{
    public class functionTypes
    {
        public int type { get; set; }
        public string typeDescription { get; set; }
    }
}
