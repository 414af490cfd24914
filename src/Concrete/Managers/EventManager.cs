/*
 * Answers event queries and forwards saves and deletes to the injected event repository, and turns
 * each query into a list so that it runs at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalronor.Domain.Abstract.Managers;
using Dalronor.Domain.Abstract.Repositories;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Concrete.Managers
{
    public class EventManager : IEventManager
    {
        private IEventRepository _eventRepository;

        public EventManager(IEventRepository eventRepository)
        {
            _eventRepository = eventRepository;
        }

        public Event GetEvent(int id)
        {
            // Null when no event has this id.
            return _eventRepository.Events.Where(X => X.ID == id).FirstOrDefault();
        }

        public List<Event> GetEventsByTime(DateTime start, DateTime end)
        {
            // Both bounds are exclusive, so an event exactly at start or at end is left out.
            return _eventRepository.Events.Where(X => X.Time > start && X.Time < end).ToList();
        }

        public List<Event> GetEventsOnDay(DateTime day)
        {
            // The time of day is dropped, so a call at 14:30 spans 00:00 that day up to, but not
            // including, 00:00 the next day.
            var dayStart = day.Date;
            var dayEnd = dayStart.AddDays(1);
            return _eventRepository.Events.Where(X => X.Time >= dayStart && X.Time < dayEnd).ToList();
        }

        public List<Event> GetAllEvents()
        {
            return _eventRepository.Events.ToList();
        }

        public Event Save(Event ev)
        {
            ev = _eventRepository.Save(ev);
            return ev;
        }

        public Event Delete(int id)
        {
            return _eventRepository.Delete(id);
        }
    }
}
