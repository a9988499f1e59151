/*
 * Tests the rule provider end to end against a real authorization database. Each test gets a new
 * instance, and its constructor rebuilds the database with three roles, three users and three
 * actions. The tests then grant or deny actions to users and roles and check permission answers
 * and action lists. Together they pin down the precedence that administrators are always
 * permitted, a user's own rule decides before their roles, and a missing rule means no permission.
 * They also check that unknown users, roles or actions make the grant, deny and list calls throw
 * ArgumentException.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xunit;
using Zenvazo.Example;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenvazo.Security.Tests
{
    /// <summary>
    /// Each test starts on a new database, configured as the example's App.config says: roles
    /// Administrator (sara), Clerk (ali, mina) and Auditor; actions EditInvoice, DeleteInvoice and
    /// ViewLedger.
    /// </summary>
    public class RuleProviderTests
    {
        /// <summary>
        /// A new provider per test instance, since xUnit constructs the class again for each test.
        /// </summary>
        private readonly IRuleProvider rules = new RuleProvider();

        public RuleProviderTests()
        {
            // Create returns the new application's id, and every role, user and action below is
            // added under it.
            Guid application = AuthorizationDatabase.Create();
            Guid administrator = AuthorizationDatabase.AddRole(application, "Administrator");
            Guid clerk = AuthorizationDatabase.AddRole(application, "Clerk");
            AuthorizationDatabase.AddRole(application, "Auditor");
            foreach (string user in new[] { "ali", "mina" })
                AuthorizationDatabase.AddUserToRole(AuthorizationDatabase.AddUser(application, user), user, clerk, "Clerk");
            AuthorizationDatabase.AddUserToRole(AuthorizationDatabase.AddUser(application, "sara"), "sara", administrator, "Administrator");
            foreach (string action in new[] { "EditInvoice", "DeleteInvoice", "ViewLedger" })
                AuthorizationDatabase.AddAction(application, action);
        }

        private static ReadOnlyCollection<string> List(params string[] names)
        {
            return new ReadOnlyCollection<string>(names);
        }

        /// <summary>
        /// Sorts the action names so the assertions don't depend on the order in which rows come
        /// back.
        /// </summary>
        private static string[] Names(ReadOnlyCollection<Action> actions)
        {
            return actions.Select(action => action.ActionName).OrderBy(name => name).ToArray();
        }

        [Fact]
        public void NoActionAnAdministratorAndAnUnknownActionArePermittedAnUnknownUserAndNoRuleAreNot()
        {
            // Even a deny rule aimed at the Administrator user does not stop the check below from
            // permitting it.
            rules.DenyActionFromUsers("EditInvoice", List("sara"));

            Assert.True(rules.IsActionPermited("", "ali"));
            Assert.True(rules.IsActionPermited("EditInvoice", "sara"));
            // An action the application lacks is permitted, while a known user with no matching
            // rule (the last assert) is not.
            Assert.True(rules.IsActionPermited("NoSuchAction", "ali"));
            Assert.False(rules.IsActionPermited("EditInvoice", "nobody"));
            Assert.False(rules.IsActionPermited("EditInvoice", "ali"));
        }

        [Fact]
        public void TheUsersOwnRuleDecidesBeforeTheirRoles()
        {
            rules.GrantActionToRoles("EditInvoice", List("Clerk"));
            rules.DenyActionFromUsers("EditInvoice", List("mina"));
            // A user's grant lets them perform an action their role has no rule for, and the other
            // clerk stays denied.
            rules.GrantActionToUsers("DeleteInvoice", List("mina"));

            Assert.True(rules.IsActionPermited("EditInvoice", "ali"));
            Assert.False(rules.IsActionPermited("EditInvoice", "mina"));
            Assert.True(rules.IsActionPermited("DeleteInvoice", "mina"));
            Assert.False(rules.IsActionPermited("DeleteInvoice", "ali"));
        }

        [Fact]
        public void RolesAreGrantedAndDeniedActions()
        {
            rules.GrantActionToRoles("EditInvoice", List("Clerk", "Auditor"));
            rules.GrantActionToRoles("ViewLedger", List("Clerk"));
            // A later deny on the same role and action overrides the earlier grant. A deny with no
            // prior grant only keeps the action out of the role's list.
            rules.DenyActionFromRoles("EditInvoice", List("Clerk"));
            rules.DenyActionFromRoles("DeleteInvoice", List("Clerk"));

            Assert.False(rules.IsActionPermited("EditInvoice", "ali"));
            Assert.True(rules.IsActionPermited("ViewLedger", "ali"));
            Assert.Equal(new[] { "ViewLedger" }, Names(rules.GetActionsForRole("Clerk")));
            Assert.Equal(new[] { "EditInvoice" }, Names(rules.GetActionsForRole("Auditor")));
            Assert.Throws<ArgumentException>(() => rules.GrantActionToRoles("EditInvoice", List("Nobody")));
            Assert.Throws<ArgumentException>(() => rules.GetActionsForRole("Nobody"));
        }

        [Fact]
        public void UsersAreGrantedAndDeniedActions()
        {
            rules.GrantActionToUsers("ViewLedger", List("ali"));
            Assert.True(rules.IsActionPermited("ViewLedger", "ali"));
            // Denying after a grant turns the same user's answer from true to false.
            rules.DenyActionFromUsers("ViewLedger", List("ali"));
            Assert.False(rules.IsActionPermited("ViewLedger", "ali"));

            Assert.Throws<ArgumentException>(() => rules.GrantActionToUsers("ViewLedger", List("nobody")));
            Assert.Throws<ArgumentException>(() => rules.DenyActionFromUsers("NoSuchAction", List("ali")));
        }

        [Fact]
        public void AUsersActionsAreThoseGrantedToTheirRolesAndToThemselves()
        {
            foreach (string action in new[] { "EditInvoice", "ViewLedger", "DeleteInvoice" })
                rules.GrantActionToRoles(action, List("Clerk"));
            // The role's deny removes DeleteInvoice for one clerk, whose own deny agrees. The
            // other clerk's own grant puts it back into their list.
            rules.DenyActionFromRoles("DeleteInvoice", List("Clerk"));
            rules.DenyActionFromUsers("DeleteInvoice", List("ali"));
            rules.GrantActionToUsers("DeleteInvoice", List("mina"));

            Assert.Equal(new[] { "EditInvoice", "ViewLedger" }, Names(rules.GetActionsForUser("ali")));
            Assert.Equal(new[] { "DeleteInvoice", "EditInvoice", "ViewLedger" }, Names(rules.GetActionsForUser("mina")));
            Assert.Throws<ArgumentException>(() => rules.GetActionsForUser("nobody"));
        }

        [Fact]
        public void AnActionIsAvailableOnlyWhenTheApplicationHasIt()
        {
            Assert.True(rules.IsActionAvailable("ViewLedger"));
            Assert.False(rules.IsActionAvailable("NoSuchAction"));
        }
    }
}
