/*
 * Persists subscriptions through the shared context: Save adds a subscription whose ID is 0 and
 * commits, and Delete removes the matching subscription and commits.
 */
using System.Linq;
using Dalronor.Domain.Abstract.Repositories;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Concrete.Repositories
{
    public class EFSubscriptionRepository : ISubscriptionRepository
    {
        protected IDBContext _context;

        public IQueryable<Subscription> Subscriptions
        {
            get { return _context.Subscriptions; }
        }

        public EFSubscriptionRepository(IDBContext context)
        {
            _context = context;
        }

        public Subscription Save(Subscription subscription)
        {
            // Any other ID is assumed to be tracked already, so SaveChanges writes only the
            // changes the context is tracking.
            if (subscription.ID == 0)
            {
                _context.Subscriptions.Add(subscription);
            }
            _context.SaveChanges();
            return subscription;
        }

        public Subscription Delete(int id)
        {
            var dbEntry = _context.Subscriptions.Where(x => x.ID == id).FirstOrDefault();
            if (dbEntry != null)
            {
                _context.Subscriptions.Remove(dbEntry);
                _context.SaveChanges();
            }
            // Null when no subscription had this id.
            return dbEntry;
        }
    }
}
