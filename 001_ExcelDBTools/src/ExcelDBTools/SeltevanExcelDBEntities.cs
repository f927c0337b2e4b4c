/*
 * Entity Framework context exposing ten entity sets, with the model read from embedded csdl, ssdl
 * and msl metadata rather than built from the classes. The string constructor builds the
 * ObjectContext from that metadata with only a provider, then puts the caller's connection string
 * on the store connection. The parameterless constructor looks up a named connection string in the
 * application config instead. OnModelCreating throws, so building the model from the entity
 * classes is refused.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using ValvoLor;
using System.Runtime;

namespace ExcelDBTools
{
    /// <summary>
    /// Database-first context over a SQL Server Compact 4.0 file using the embedded SeltevanExcelDB
    /// model.
    /// </summary>
    public class SeltevanExcelDBEntities : DbContext
    {
        /// <summary>
        /// Passing true makes this context own the ObjectContext, so disposing the context also
        /// disposes it.
        /// </summary>
        public SeltevanExcelDBEntities(string connectionString)
            : base(new System.Data.Entity.Core.Objects.ObjectContext("metadata=res://*/SeltevanExcelDB.csdl|\r\n                                   res://*/SeltevanExcelDB.ssdl|\r\n                                   res://*/SeltevanExcelDB.msl;\r\n                          provider=System.Data.SqlServerCe.4.0;"), true)
        {
            // The metadata string carries no provider connection string, so the database location
            // comes only from this assignment, made before any query can open the connection.
            this.Database.Connection.ConnectionString = connectionString;

        }

        /// <summary>
        /// The "name=" form requires a connection string with that name in the config file, and it
        /// must carry the model metadata.
        /// </summary>
        public SeltevanExcelDBEntities()
            : base("name=SeltevanExcelDBEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // This is reached only if Entity Framework tries to build the model from the entity
            // classes; with the metadata supplied by either constructor it is not called.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<connectionTypes> connectionTypes { get; set; }
        public virtual DbSet<dataConnections> dataConnections { get; set; }
        public virtual DbSet<dataTypes> dataTypes { get; set; }
        public virtual DbSet<dbVersion> dbVersion { get; set; }
        public virtual DbSet<errorTbl> errorTbl { get; set; }
        public virtual DbSet<functionTypes> functionTypes { get; set; }
        public virtual DbSet<paramTypes> paramTypes { get; set; }
        public virtual DbSet<sqlDtl> sqlDtl { get; set; }
        public virtual DbSet<sqlHdr> sqlHdr { get; set; }
        public virtual DbSet<sqlTableNames> sqlTableNames { get; set; }
    }
}
