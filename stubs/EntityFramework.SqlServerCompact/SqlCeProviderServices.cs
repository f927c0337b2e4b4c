// Stand-in for the SQL Server Compact 4.0 provider of Entity Framework 6, which is a Windows-only
// engine that no registry serves. The settings database's model names the invariant
// "System.Data.SqlServerCe.4.0"; this assembly answers for it with the SQLite provider of Entity
// Framework 6, so the database file is a SQLite file.
using System.Data.Entity.Core.Common;
using System.Data.SQLite.EF6;

namespace System.Data.Entity.SqlServerCompact
{
    public static class SqlCeProviderServices
    {
        public static DbProviderServices Instance
        {
            get { return (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices)); }
        }
    }
}
