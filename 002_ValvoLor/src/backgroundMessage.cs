/*
 * Carries a directive letter, record total and text through BackgroundWorker.ReportProgress.
 */
namespace ValvoLor
{

    class backgroundMessage
    {
        public char directive { get; set; }
        public int maximumRecs { get; set; }
        public string message { get; set; }
    }
}
