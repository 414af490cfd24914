/*
 * Exposes the three entity sets and SaveChanges, so the repositories depend on this contract
 * rather than on a concrete context.
 */
using System.Data.Entity;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Abstract.Repositories
{
    public interface IDBContext
    {
        int SaveChanges();

        DbSet<Subscription> Subscriptions { get; set; }
        DbSet<Event> Events { get; set; }
        DbSet<Email> Emails { get; set; }
    }
}
