/*
 * Plain data holder pairing a parameter type code with text.
 */
namespace ValvoLor
{
    public class paramTypes
    {
        public string paramType { get; set; }
        public string paramTypeDescription { get; set; }
    }
}
