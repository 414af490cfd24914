using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace Dalronor.Domain.Concrete.Repositories
{
    /// <summary>
    /// Registers the SQLite providers that the "dalronor" connection string names; Entity
    /// Framework finds this class in EFDBContext's assembly by itself.
    /// </summary>
    public class EFDBConfiguration : DbConfiguration
    {
        public EFDBConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite",
                (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        }
    }
}
