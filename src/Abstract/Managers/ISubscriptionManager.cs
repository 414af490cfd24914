/*
 * Declares subscribing an address, finding a subscription by address, listing all subscriptions,
 * saving them and deleting one by id.
 */
using System.Collections.Generic;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Abstract.Managers
{
    public interface ISubscriptionManager
    {
        Subscription Subscribe(string email);
        Subscription GetSubscriptionByEmailAddress(string email);
        List<Subscription> GetAllSubscriptions();
        Subscription Save(Subscription subscription);
        Subscription Delete(int id);
    }
}
