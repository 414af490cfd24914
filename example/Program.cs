/*
 * Creates the SQLite database from Schema.sql when the file named by the "dalronor" connection
 * string is missing, then builds one EFDBContext that three repository and manager pairs share.
 * Each command-line argument is subscribed and reported, all subscriptions are listed, an event is
 * saved and the day's events are printed, and an e-mail text is saved and read back by name. The
 * schema step runs before the context is used, so a new file already has its tables.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using Dalronor.Domain.Concrete.Managers;
using Dalronor.Domain.Concrete.Repositories;
using Dalronor.Domain.Entities;

namespace Dalronor.Domain.Example
{
    /// <summary>
    /// Does a caller's part: makes the database named in App.config from Schema.sql, joins the
    /// context, repositories and managers, and runs each job once.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            var connectionString = ConfigurationManager.ConnectionStrings["dalronor"].ConnectionString;
            // Only a missing file triggers the script; an existing database file is used as it is.
            if (!File.Exists(new SQLiteConnectionStringBuilder(connectionString).DataSource))
            {
                using (var connection = new SQLiteConnection(connectionString))
                {
                    // Opening the connection creates the empty file, and the script then adds its
                    // tables.
                    connection.Open();
                    var schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql"));
                    using (var command = new SQLiteCommand(schema, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }

            // One context serves all three repositories, so every change goes through the same
            // instance.
            var context = new EFDBContext();
            var subscriptionManager = new SubscriptionManager(new EFSubscriptionRepository(context));
            var eventManager = new EventManager(new EFEventRepository(context));
            var emailManager = new EmailManager(new EFEmailRepository(context));

            foreach (var address in args)
            {
                // A null result means the address was already present and nothing new was stored.
                var subscription = subscriptionManager.Subscribe(address);
                Console.WriteLine(subscription == null
                    ? address + " is already subscribed"
                    : "Subscribed " + address + " with ID " + subscription.ID);
            }
            foreach (var subscription in subscriptionManager.GetAllSubscriptions())
            {
                Console.WriteLine("Subscription " + subscription.ID + ": " + subscription.EmailAddress);
            }

            eventManager.Save(new Event { Title = "Example run", Time = DateTime.Now });
            // DateTime.Today selects the current local day, which holds the event just saved with
            // DateTime.Now unless the run crosses midnight between the two calls.
            foreach (var ev in eventManager.GetEventsOnDay(DateTime.Today))
            {
                Console.WriteLine("Event " + ev.ID + " today at " + ev.Time + ": " + ev.Title);
            }

            emailManager.Save(new Email { Name = "welcome", EmailAddress = "news@example.com" });
            var email = emailManager.GetEmail("welcome");
            Console.WriteLine("E-mail text " + email.ID + " \"" + email.Name + "\": " + email.EmailAddress);
        }
    }
}
