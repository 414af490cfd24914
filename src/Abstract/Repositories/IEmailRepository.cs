/*
 * Declares queryable email records, saving an email and deleting one by its id.
 */
using System.Linq;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Abstract.Repositories
{
    public interface IEmailRepository
    {
        IQueryable<Email> Emails { get; }
        Email Save(Email email);
        Email Delete(int id);
    }
}
