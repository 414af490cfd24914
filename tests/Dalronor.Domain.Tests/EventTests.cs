/*
 * Tests the event manager over the reset database, with one manager and context per test instance.
 * Events are saved at chosen times around Noon, and each query is checked by the IDs it returns.
 * Fresh contexts read back what was stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalronor.Domain.Concrete.Managers;
using Dalronor.Domain.Concrete.Repositories;
using Dalronor.Domain.Entities;
using Xunit;

namespace Dalronor.Domain.Tests
{
    public class EventTests : DatabaseTest
    {
        private static readonly DateTime Noon = new DateTime(2026, 3, 5, 12, 0, 0);

        /// <summary>
        /// Shared by the helpers within one test, so an event loaded through it and saved again
        /// goes through the same context.
        /// </summary>
        private readonly EventManager _manager = new EventManager(new EFEventRepository(new EFDBContext()));

        private Event SaveAt(DateTime time)
        {
            return _manager.Save(new Event { Title = "At " + time, Time = time });
        }

        private static int[] Ids(List<Event> events)
        {
            // Sorting the IDs lets tests compare against an array written in save order, whatever
            // order the database returns.
            return events.Select(x => x.ID).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void SaveWithIdZeroInsertsTheEvent()
        {
            var ev = _manager.Save(new Event { Title = "Meeting", Time = Noon });

            Assert.NotEqual(0, ev.ID);
            var stored = new EFDBContext().Events.Single();
            Assert.Equal(ev.ID, stored.ID);
            Assert.Equal("Meeting", stored.Title);
            Assert.Equal(Noon, stored.Time);
        }

        [Fact]
        public void SaveUpdatesAnEventLoadedThroughTheSameManager()
        {
            var id = SaveAt(Noon).ID;

            var loaded = _manager.GetEvent(id);
            loaded.Title = "Moved";
            _manager.Save(loaded);

            Assert.Equal("Moved", new EFDBContext().Events.Single(x => x.ID == id).Title);
        }

        [Fact]
        public void GetEventFindsByIdAndGetAllEventsListsAll()
        {
            var first = SaveAt(Noon);
            var second = SaveAt(Noon.AddHours(1));

            Assert.Equal(second.Time, _manager.GetEvent(second.ID).Time);
            // The check relies on no row having second.ID + 1, since second was the last row
            // inserted into the reset table.
            Assert.Null(_manager.GetEvent(second.ID + 1));
            Assert.Equal(new[] { first.ID, second.ID }, Ids(_manager.GetAllEvents()));
        }

        [Fact]
        public void GetEventsByTimeLeavesOutEventsAtEitherBound()
        {
            SaveAt(Noon);
            var inside = SaveAt(Noon.AddMinutes(30));
            SaveAt(Noon.AddHours(1));

            // Both bounds are exclusive: with Noon as start and one hour later as end, the events
            // at 12:00 and 13:00 drop out and only the 12:30 one remains.
            Assert.Equal(new[] { inside.ID }, Ids(_manager.GetEventsByTime(Noon, Noon.AddHours(1))));
        }

        [Fact]
        public void GetEventsOnDayIncludesItsStartAndLeavesOutTheNextDaysStart()
        {
            SaveAt(Noon.Date.AddTicks(-1));
            var start = SaveAt(Noon.Date);
            var late = SaveAt(Noon.Date.AddDays(1).AddTicks(-1));
            SaveAt(Noon.Date.AddDays(1));

            // A time inside the day selects that whole day as a half-open range: its midnight and
            // the last tick before the next midnight are in, while the tick before its midnight
            // and the next midnight are out.
            Assert.Equal(new[] { start.ID, late.ID }, Ids(_manager.GetEventsOnDay(Noon.AddMinutes(30))));
        }

        [Fact]
        public void DeleteReturnsTheRemovedEventThenNull()
        {
            var id = SaveAt(Noon).ID;

            Assert.Equal(id, _manager.Delete(id).ID);
            Assert.Empty(new EFDBContext().Events);
            Assert.Null(_manager.Delete(id));
        }
    }
}
