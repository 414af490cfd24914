/*
 * An event with a title, description and link, plus the Time that range and day queries filter on.
 */
using System;

namespace Dalronor.Domain.Entities
{
    public class Event
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string UrlLink { get; set; }
        public DateTime Time { get; set; }
    }
}
