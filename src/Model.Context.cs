/*
 * Entity Framework context that exposes five tables as DbSet properties and reads its connection
 * from the named connection string SilverSpoonEntities.
 */
namespace SilverSpoon
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class SilverSpoonEntities : DbContext
    {
        public SilverSpoonEntities()
            : base("name=SilverSpoonEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing UnintentionalCodeFirstException stops the model from being built from these
            // classes by convention.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Food_Category> Food_Category { get; set; }
        public DbSet<fooditem> fooditems { get; set; }
        public DbSet<Registration> Registrations { get; set; }
        public DbSet<Restaurant> Restaurants { get; set; }
        public DbSet<tbleorde> tbleordes { get; set; }
    }
}
