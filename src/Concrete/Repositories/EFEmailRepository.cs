/*
 * Stores email records through the shared context: Save adds a record whose ID is 0 and then
 * commits, and Delete finds a record by id, removes it and commits.
 */
using System.Linq;
using Dalronor.Domain.Abstract.Repositories;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Concrete.Repositories
{
    public class EFEmailRepository : IEmailRepository
    {
        protected IDBContext _context;

        public IQueryable<Email> Emails
        {
            get { return _context.Emails; }
        }

        public EFEmailRepository(IDBContext context)
        {
            _context = context;
        }

        public Email Save(Email email)
        {
            // A record with a nonzero ID is not attached here, so its changes are written only if
            // this context already tracks it.
            if (email.ID == 0)
            {
                _context.Emails.Add(email);
            }
            _context.SaveChanges();
            return email;
        }

        public Email Delete(int id)
        {
            var dbEntry = _context.Emails.Where(x => x.ID == id).FirstOrDefault();
            if (dbEntry != null)
            {
                _context.Emails.Remove(dbEntry);
                _context.SaveChanges();
            }
            return dbEntry;
        }
    }
}
