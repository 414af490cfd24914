/*
 * Declares queryable subscription records, saving a subscription and deleting one by its id.
 */
using System.Linq;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Abstract.Repositories
{
    public interface ISubscriptionRepository
    {
        IQueryable<Subscription> Subscriptions { get; }
        Subscription Save(Subscription subscription);
        Subscription Delete(int id);
    }
}
