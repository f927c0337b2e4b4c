using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace ValvoLor
{
   /// <summary>
   /// Settings context over the local compact database. Each constructor sets the connection
   /// differently, and all of them stay on the model-first path.
   /// </summary>
   public class SeltevanExcelDBEntities : DbContext
   {
       /*
        * Dbcontexts by default create and maintain connections to the database, if nonexistent, they will createa db using the 
        * connection string supplied.  If we are using the code first approach, we have to tell the dbcontext what ADO Provider IT MUST
        * use.
        * 
        * In our particular case as we are using Compact Edition 4.0, we will need to add the provider name otherwise it will default to 
        * thw .net ADO framework.
        * 
        */

        public SeltevanExcelDBEntities(string connectionString, bool test)
        {

            // The test flag is never read. This overload uses the default base constructor and
            // then replaces the connection string.
            Database.Connection.ConnectionString = connectionString;
        }

        // we need to tell the dbContext how to connect to the server
        public SeltevanExcelDBEntities(string connectionString)
            : base(new ObjectContext("metadata=res://*/SeltevanExcelDB.csdl|\r\n                                           res://*/SeltevanExcelDB.ssdl|\r\n                                           res://*/SeltevanExcelDB.msl;\r\n                                  provider=System.Data.SqlServerCe.4.0;"), true)
        {

            // The ObjectContext carries the EDMX metadata and the compact provider. The flag true
            // means the context owns it and disposes it. The store connection string is set
            // afterwards.
            Database.Connection.ConnectionString = connectionString;
        }

        public SeltevanExcelDBEntities()
            : base("name=SeltevanExcelDBEntities")
        {
        }

        //when CodeFirst approach is used (think this is the only way for SQLServerCompact states that this causes unintentional code changes.
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model comes from the EDMX metadata, so Code First model building is refused and
            // any attempt throws.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<connectionTypes> connectionTypes { get; set; }
        public virtual DbSet<dataTypes> dataTypes { get; set; }
        public virtual DbSet<dbVersion> dbVersion { get; set; }
        public virtual DbSet<errorTbl> errorTbl { get; set; }
        public virtual DbSet<functionTypes> functionTypes { get; set; }
        public virtual DbSet<paramTypes> paramTypes { get; set; }
        public virtual DbSet<sqlDtl> sqlDtl { get; set; }
        public virtual DbSet<sqlHdr> sqlHdr { get; set; }
        public virtual DbSet<sqlTableNames> sqlTableNames { get; set; }
        public virtual DbSet<dataConnections> dataConnections { get; set; }
    }
}
