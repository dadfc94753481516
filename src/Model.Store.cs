/*
 * Sets up Entity Framework to run on SQLite through Mono.Data.Sqlite. The configuration registers
 * the SQLite provider services, installs a model store that builds the model in code rather than
 * loading it, and turns off database initialization for SilverSpoonEntities.
 */
namespace SilverSpoon
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Xml.Linq;

    public class SilverSpoonConfiguration : DbConfiguration
    {
        public SilverSpoonConfiguration()
        {
            SetProviderServices("Mono.Data.Sqlite", SqliteProviderServices.Instance);
            SetModelStore(new SilverSpoonModelStore());
            // A null initializer means Entity Framework never creates or checks the schema; the
            // tests build it themselves from SilverSpoon.sql.
            SetDatabaseInitializer<SilverSpoonEntities>(null);
        }
    }

    public class SilverSpoonModelStore : DbModelStore
    {
        public override DbCompiledModel TryLoad(Type contextType)
        {
            // The model is rebuilt on every call, and contextType is not used.
            var builder = new DbModelBuilder();
            // Tables keep the class names, such as Restaurant and fooditem, which is how the
            // seeding SQL in the tests names them.
            builder.Conventions.Remove<PluralizingTableNameConvention>();
            builder.HasDefaultSchema("main");
            builder.Entity<Food_Category>().HasKey(c => c.F_cat_id);
            builder.Entity<fooditem>().HasKey(f => f.fid);
            builder.Entity<Restaurant>().HasKey(r => r.rest_id);
            builder.Entity<Registration>().HasKey(r => r.EmailId);
            // The key is made of uname and iname together, so each user can have only one row for
            // a given item name.
            builder.Entity<tbleorde>().HasKey(o => new { o.uname, o.iname });
            // "2008" is the same token that SqliteProviderServices.GetDbProviderManifestToken
            // returns.
            return builder.Build(new DbProviderInfo("Mono.Data.Sqlite", "2008")).Compile();
        }

        public override XDocument TryGetEdmx(Type contextType)
        {
            // Returning null reports that no EDMX document is available.
            return null;
        }

        public override void Save(Type contextType, DbModel model)
        {
        }
    }
}
