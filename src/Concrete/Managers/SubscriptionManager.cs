/*
 * Records email-address subscriptions through the injected repository and refuses a second
 * subscription for an address already stored; lookups, saves and deletes are passed straight
 * through.
 */
using System.Collections.Generic;
using System.Linq;
using Dalronor.Domain.Abstract.Managers;
using Dalronor.Domain.Abstract.Repositories;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Concrete.Managers
{
    public class SubscriptionManager : ISubscriptionManager
    {
        private ISubscriptionRepository _subscriptionRepository;

        public SubscriptionManager(ISubscriptionRepository subscriptionRepository)
        {
            _subscriptionRepository = subscriptionRepository;
        }

        public Subscription Subscribe(string email)
        {
            var subscription = GetSubscriptionByEmailAddress(email);
            if (subscription != null)
            {
                // email address is already subscribed to the emails
                return null;
            }
            // The repository treats ID 0 as a new record and adds it to the context before saving.
            subscription = new Subscription
            {
                ID = 0,
                EmailAddress = email
            };
            subscription = _subscriptionRepository.Save(subscription);
            return subscription;
        }

        public Subscription GetSubscriptionByEmailAddress(string email)
        {
            // Null when no subscription holds this address; the equality test becomes part of the
            // database query.
            return _subscriptionRepository.Subscriptions.Where(X => X.EmailAddress == email).FirstOrDefault();
        }

        public List<Subscription> GetAllSubscriptions()
        {
            // Loads every subscription into memory.
            return _subscriptionRepository.Subscriptions.ToList();
        }

        public Subscription Save(Subscription subscription)
        {
            subscription = _subscriptionRepository.Save(subscription);
            return subscription;
        }

        public Subscription Delete(int id)
        {
            // Returns the removed subscription, or null when no record has this id.
            return _subscriptionRepository.Delete(id);
        }
    }
}
