/*
 * A subscribed email address with its ID; ID 0 marks an unsaved record.
 */
namespace Dalronor.Domain.Entities
{
    public class Subscription
    {
        public int ID { get; set; }
        public string EmailAddress { get; set; }
    }
}
