/*
 * Header row for one SQL entry, keyed by SqlId, holding the SQL text, function name and
 * description, parameter counts and flags. The properties have no validation or defaults.
 */
namespace ValvoLor
{
    using System;
    
    public class sqlHdr
    {
        public int SqlId { get; set; }
        /// <summary>
        /// The Nullable members may be null, so readers must check HasValue before using them.
        /// </summary>
        public Nullable<int> connectionId { get; set; }
        public string functionType { get; set; }
        public string sqlCode { get; set; }
        public string functionName { get; set; }
        public Nullable<short> numberOfParameters { get; set; }
        public string functionDescr { get; set; }
        public string action1 { get; set; }
        public Nullable<int> type { get; set; }
        public Nullable<short> totalNumberOfParameters { get; set; }
        public Nullable<short> numberOfConstantParameters { get; set; }
        public Nullable<bool> systemGenerated { get; set; }
        public Nullable<bool> manualOverride { get; set; }
        public Nullable<bool> multipleResultAllowed { get; set; }
        public string action2 { get; set; }
    }
}
