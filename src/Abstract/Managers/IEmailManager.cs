/*
 * Declares looking up a stored email record by name and saving one.
 */
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Abstract.Managers
{
    public interface IEmailManager
    {
        Email GetEmail(string name);
        Email Save(Email email);
    }
}
