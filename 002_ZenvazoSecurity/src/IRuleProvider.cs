using System;
using System.Collections.ObjectModel;

namespace Zenvazo.Security
{
    /// <summary>
    /// Says whether a user may run a named action, and grants or denies actions to roles and users.
    /// </summary>
    public interface IRuleProvider
    {
        Guid ApplicationId { get; }
        bool IsActionPermited(string actionName, string userName);
        void GrantActionToRoles(string actionName, ReadOnlyCollection<string> roles);
        void DenyActionFromRoles(string actionName, ReadOnlyCollection<string> roles);
        void GrantActionToUsers(string actionName, ReadOnlyCollection<string> users);
        void DenyActionFromUsers(string actionName, ReadOnlyCollection<string> users);
        ReadOnlyCollection<Action> GetActionsForRole(string roleName);
        ReadOnlyCollection<Action> GetActionsForUser(string userName);
        bool IsActionAvailable(string actionName);
    }
}
