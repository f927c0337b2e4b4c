/*
 * Row shape for error log entries: an action, a success flag, a date, an IP address and a command.
 * Besides the base message and line number, there are five numbered message columns and five
 * numbered line number columns. loginId is the only column here that cannot be null.
 */
using System;

namespace ExcelDBTools
{
    public class errorTbl
    {
        public long loginId { get; set; }
        public string action { get; set; }
        public bool? success { get; set; }
        public string message { get; set; }
        public string message0 { get; set; }
        public string message1 { get; set; }
        public string message2 { get; set; }
        public string message3 { get; set; }
        public string message4 { get; set; }
        public DateTime? actionDate { get; set; }
        public string ipaddress { get; set; }
        public int? lineNumber { get; set; }
        public int? lineNumber0 { get; set; }
        public int? lineNumber1 { get; set; }
        public int? lineNumber2 { get; set; }
        public int? lineNumber3 { get; set; }
        public int? lineNumber4 { get; set; }
        public string command { get; set; }
    }
}
