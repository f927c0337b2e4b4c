using System.Data.Entity;
using System.Data.Entity.SqlServerCompact;

namespace ValvoLor
{
    //http://entityframework.codeplex.com/wikipage?title=Entity%20Framework%20Provider%20Model%20FAQ&referringTitle=Documentation
    /*
     * CodeFirst Providers are only for server connections, but do not work for Local SQL client dbases.  As a result, I don't believe that we have to keep this code in anymore.
     * for code first local db context, the provider services need to be set by name: specify the provider name e.g. "System.Data.SqlServerCe.4.0".
     */
    public class SeltevanExcelDBEntitiesCFG : DbConfiguration
    {

        /// <summary>
        /// Registers the SQL Server Compact provider services under its invariant name, so Entity
        /// Framework can resolve the provider named in the context's metadata.
        /// </summary>
        public SeltevanExcelDBEntitiesCFG() {
           SetProviderServices("System.Data.SqlServerCe.4.0", SqlCeProviderServices.Instance);
        }
    }
}
