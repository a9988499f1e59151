using System;
using System.Collections.ObjectModel;
using System.Linq;
using Zenvazo.Security;

namespace Zenvazo.Example
{
    /// <summary>
    /// Sets up an application with two clerks, grants one action to the Clerk role, denies it to
    /// one of them, and prints what each may do.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Guid application = AuthorizationDatabase.Create();
            AuthorizationDatabase.AddRole(application, "Administrator");
            Guid clerk = AuthorizationDatabase.AddRole(application, "Clerk");
            string[] users = { "ali", "mina" };
            foreach (string user in users)
                AuthorizationDatabase.AddUserToRole(AuthorizationDatabase.AddUser(application, user), user, clerk, "Clerk");
            string[] actions = { "EditInvoice", "DeleteInvoice" };
            foreach (string action in actions)
                AuthorizationDatabase.AddAction(application, action);

            IRuleProvider rules = new RuleProvider();
            rules.GrantActionToRoles("EditInvoice", new ReadOnlyCollection<string>(new[] { "Clerk" }));
            rules.DenyActionFromUsers("EditInvoice", new ReadOnlyCollection<string>(new[] { "mina" }));

            foreach (string user in users)
                foreach (string action in actions)
                    Console.WriteLine("{0} may {1}: {2}", user, action, rules.IsActionPermited(action, user));
            Console.WriteLine("Clerk is granted: " + Names(rules.GetActionsForRole("Clerk")));
            foreach (string user in users)
                Console.WriteLine("{0} is granted: {1}", user, Names(rules.GetActionsForUser(user)));
        }

        private static string Names(ReadOnlyCollection<Security.Action> actions)
        {
            return string.Join(", ", actions.Select(action => action.ActionName));
        }
    }
}
