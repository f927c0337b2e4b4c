/*
 * One parameter row for a SQL entry, keyed by SqlDtlId and sharing SqlId with sqlHdr and
 * sqlTableNames. Every property is a settable auto-property with no checks.
 */
namespace ValvoLor 
{
    public class sqlDtl
    {
        public int SqlId { get; set; }
        public int SqlDtlId { get; set; }
        public string paramDescr { get; set; }
        public string value { get; set; }
        public string paramName { get; set; }
        public string dataType { get; set; }
        public string paramType { get; set; }
        public string testValue { get; set; }
        public string action1 { get; set; }
        public string processedFlag { get; set; }
        public string sqlDBDataType { get; set; }
        public string effectiveDateLogic { get; set; }
    }
}
