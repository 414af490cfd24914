/*
 * Recreates dalronor.db from Schema.sql before every test, since xUnit builds a new instance per
 * test. Parallel runs are off because all tests share that one file.
 */
using System.Data.SQLite;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalronor.Domain.Tests
{
    /// <summary>
    /// Gives each test an empty dalronor.db made from Schema.sql.
    /// </summary>
    public abstract class DatabaseTest
    {
        protected DatabaseTest()
        {
            // File.Delete does nothing when the file is absent, so the first test needs no special
            // case.
            File.Delete("dalronor.db");
            using (var connection = new SQLiteConnection("Data Source=dalronor.db"))
            {
                connection.Open();
                using (var command = new SQLiteCommand(File.ReadAllText("Schema.sql"), connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
