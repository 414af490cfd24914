using System.Linq;
using Dalronor.Domain.Concrete.Managers;
using Dalronor.Domain.Concrete.Repositories;
using Xunit;

namespace Dalronor.Domain.Tests
{
    public class SubscriptionTests : DatabaseTest
    {
        [Fact]
        public void SubscribeStoresTheAddressInTheDatabase()
        {
            var manager = new SubscriptionManager(new EFSubscriptionRepository(new EFDBContext()));

            var subscription = manager.Subscribe("ann@example.com");

            var stored = new EFDBContext().Subscriptions.Single();
            Assert.Equal(subscription.ID, stored.ID);
            Assert.Equal("ann@example.com", stored.EmailAddress);
        }
    }
}
