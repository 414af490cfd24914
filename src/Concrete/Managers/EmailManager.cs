/*
 * Looks up email records by name and saves them, handing both calls to the injected email
 * repository.
 */
using System.Linq;
using Dalronor.Domain.Abstract.Managers;
using Dalronor.Domain.Abstract.Repositories;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Concrete.Managers
{
    public class EmailManager : IEmailManager
    {
        protected IEmailRepository _emailRepository;

        public EmailManager(IEmailRepository emailRepository) 
        {
            _emailRepository = emailRepository;
        }

        public Email GetEmail(string name)
        {
            // Returns the first record whose Name is equal, or null when none is; with duplicate
            // names the chosen one is not fixed, since nothing orders the query.
            return _emailRepository.Emails.Where(x => x.Name == name).FirstOrDefault();
        }

        public Email Save(Email email)
        {
            email = _emailRepository.Save(email);
            return email;
        }
    }
}
