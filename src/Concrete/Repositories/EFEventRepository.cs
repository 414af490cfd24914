/*
 * Persists events through the shared context: Save adds an event whose ID is 0 before committing,
 * and Delete removes the matching event and commits.
 */
using System.Linq;
using Dalronor.Domain.Abstract.Repositories;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Concrete.Repositories
{
    public class EFEventRepository : IEventRepository
    {
        protected IDBContext _context;

        public IQueryable<Event> Events
        {
            // Queries built on this run against the database only when they are enumerated.
            get { return _context.Events; }
        }

        public EFEventRepository(IDBContext context)
        {
            _context = context;
        }

        public Event Save(Event ev)
        {
            if (ev.ID == 0)
            {
                _context.Events.Add(ev);
            }
            _context.SaveChanges();
            return ev;
        }

        public Event Delete(int id)
        {
            // When no event has this id, nothing is removed or committed and null is returned.
            var dbEntry = _context.Events.Where(x => x.ID == id).FirstOrDefault();
            if (dbEntry != null)
            {
                _context.Events.Remove(dbEntry);
                _context.SaveChanges();
            }
            return dbEntry;
        }
    }
}
