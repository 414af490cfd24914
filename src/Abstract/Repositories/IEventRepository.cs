/*
 * Declares queryable event records, saving an event and deleting one by its id.
 */
using System.Linq;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Abstract.Repositories
{
    public interface IEventRepository
    {
        IQueryable<Event> Events { get; }
        Event Save(Event ev);
        Event Delete(int id);
    }
}
