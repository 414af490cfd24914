using System.Data.Entity;
using Dalronor.Domain.Abstract.Repositories;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Concrete.Repositories
{
    /// <summary>
    /// The "dalronor" string is the name or connection-string name Entity Framework uses to find
    /// the database.
    /// </summary>
    public class EFDBContext : DbContext, IDBContext
    {
        public EFDBContext()
            : base("dalronor")
        {
        }

        /// <summary>
        /// Virtual so tests can substitute the sets.
        /// </summary>
        public virtual DbSet<Subscription> Subscriptions { get; set; }
        public virtual DbSet<Event> Events { get; set; }
        public virtual DbSet<Email> Emails { get; set; }
    }
}
