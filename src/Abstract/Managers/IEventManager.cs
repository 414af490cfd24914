/*
 * Declares event queries by id, by time range, by calendar day or all at once, plus saving events
 * and deleting them by id.
 */
using System;
using System.Collections.Generic;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Abstract.Managers
{
    public interface IEventManager
    {
        Event GetEvent(int id);
        List<Event> GetEventsByTime(DateTime start, DateTime end);
        List<Event> GetEventsOnDay(DateTime day);
        List<Event> GetAllEvents();
        Event Save(Event ev);
        Event Delete(int id);
    }
}
