/*
 * Checks e-mail texts against the database that DatabaseTest resets: a saved text is found by
 * name, an unknown name gives null, and a delete returns the removed row once and null after.
 */
using Dalronor.Domain.Concrete.Managers;
using Dalronor.Domain.Concrete.Repositories;
using Dalronor.Domain.Entities;
using Xunit;

namespace Dalronor.Domain.Tests
{
    public class EmailTests : DatabaseTest
    {
        [Fact]
        public void SavedEmailIsFoundByNameAndAnUnknownNameGivesNull()
        {
            // Saving through one context and reading through another makes the lookup hit the
            // database instead of entities already tracked in memory.
            new EmailManager(new EFEmailRepository(new EFDBContext()))
                .Save(new Email { Name = "welcome", EmailAddress = "news@example.com" });

            var manager = new EmailManager(new EFEmailRepository(new EFDBContext()));
            Assert.Equal("news@example.com", manager.GetEmail("welcome").EmailAddress);
            Assert.Null(manager.GetEmail("goodbye"));
        }

        [Fact]
        public void RepositoryDeleteRemovesTheEmailThenReturnsNull()
        {
            var repository = new EFEmailRepository(new EFDBContext());
            var id = repository.Save(new Email { Name = "welcome" }).ID;

            Assert.Equal(id, repository.Delete(id).ID);
            Assert.Empty(new EFDBContext().Emails);
            Assert.Null(repository.Delete(id));
        }
    }
}
