/*
 * Two checks on util and MMDerros. The first expects an empty string with no key present, then
 * creates Excel keys under the current user's Office registry key and expects whichOffice to name
 * the release of the highest version present; afterwards it removes the whole Office key. The
 * second logs from many threads at once and counts what was kept.
 */
using System.Threading.Tasks;
using Microsoft.Win32;
using RalroRo;
using Xunit;

namespace ExcelDBTools.Tests
{
    public class OfficeAndLogTests
    {
        [Fact]
        public void TheNewestExcelKeyOfTheUserNamesTheOfficeRelease()
        {
            try
            {
                Assert.Equal("", util.whichOffice());

                using (RegistryKey excel = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\14.0\Excel\"))
                {
                    excel.SetValue("ExcelName", "Microsoft Excel");
                }
                Assert.Equal("2010", util.whichOffice());

                using (RegistryKey excel = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\15.0\Excel\"))
                {
                    excel.SetValue("ExcelName", "Microsoft Excel");
                }
                Assert.Equal("2013", util.whichOffice());
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Office", false);
            }
        }

        [Fact]
        public void MessagesLoggedFromSeveralThreadsAtOnceAreAllKept()
        {
            MMDerros.clear_errors();

            Parallel.For(0, 20000, i => MMDerros.error_handler("message " + i));

            // The test expects two list entries per call, so 20000 calls give 40000 entries.
            Assert.Equal(40000, MMDerros.errorlist.Count);
            MMDerros.clear_errors();
        }
    }
}
