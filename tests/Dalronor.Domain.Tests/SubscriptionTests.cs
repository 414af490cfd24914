/*
 * Tests subscribing over the reset database through one manager per test, with fresh contexts
 * reading back what reached the file. It covers storing an address, refusing a duplicate, lookup
 * by address, listing, and a delete that returns the row once and null after.
 */
using System.Linq;
using Dalronor.Domain.Concrete.Managers;
using Dalronor.Domain.Concrete.Repositories;
using Xunit;

namespace Dalronor.Domain.Tests
{
    public class SubscriptionTests : DatabaseTest
    {
        private readonly SubscriptionManager _manager =
            new SubscriptionManager(new EFSubscriptionRepository(new EFDBContext()));

        [Fact]
        public void SubscribeStoresTheAddressInTheDatabase()
        {
            var subscription = _manager.Subscribe("ann@example.com");

            var stored = new EFDBContext().Subscriptions.Single();
            Assert.Equal(subscription.ID, stored.ID);
            Assert.Equal("ann@example.com", stored.EmailAddress);
        }

        [Fact]
        public void SubscribeReturnsNullForAnAddressAlreadySubscribed()
        {
            _manager.Subscribe("ann@example.com");

            // A repeated address gives null and leaves exactly one row, so a duplicate is refused
            // rather than stored twice.
            Assert.Null(_manager.Subscribe("ann@example.com"));
            Assert.Single(new EFDBContext().Subscriptions);
        }

        [Fact]
        public void LookUpFindsTheAddressAndListingHasAll()
        {
            var ann = _manager.Subscribe("ann@example.com");
            _manager.Subscribe("bob@example.com");

            Assert.Equal(ann.ID, _manager.GetSubscriptionByEmailAddress("ann@example.com").ID);
            Assert.Null(_manager.GetSubscriptionByEmailAddress("nobody@example.com"));
            // The addresses are sorted before the comparison, so the order the database returns is
            // not part of the check.
            Assert.Equal(new[] { "ann@example.com", "bob@example.com" },
                _manager.GetAllSubscriptions().Select(x => x.EmailAddress).OrderBy(x => x));
        }

        [Fact]
        public void DeleteReturnsTheRemovedRowThenNull()
        {
            var ann = _manager.Subscribe("ann@example.com");

            Assert.Equal("ann@example.com", _manager.Delete(ann.ID).EmailAddress);
            Assert.Empty(new EFDBContext().Subscriptions);
            Assert.Null(_manager.Delete(ann.ID));
        }
    }
}
