/*
 * Email record with an ID key, a Name used for lookup, and an address.
 */
namespace Dalronor.Domain.Entities
{
    public class Email
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string EmailAddress { get; set; }
    }
}
