/*
 * Decides whether a named user may perform a named action, and grants or denies actions to users
 * and roles, by querying typed table adapters over membership-style tables scoped to one
 * application id. That id is looked up from Membership.ApplicationName on first use and cached for
 * the rest of the instance's life. A permission check looks for an explicit user-action row first,
 * then the user's role-action rows, and refuses by default. Grant and deny calls resolve the
 * action name to an id, then resolve every user or role name before writing any link row, then
 * insert or update those rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Collections.ObjectModel;
using Zenvazo.Security.Rules;
using Zenvazo.Security.Rules.AuthorizationDataTableAdapters;
using System.Web.Security;
namespace Zenvazo.Security
{
    public class RuleProvider:IRuleProvider
    {
        /// <summary>
        /// Cache behind ApplicationId: null until the first successful lookup, after which the
        /// property returns it without querying again.
        /// </summary>
        private Guid? applicationId = null;
        public Guid ApplicationId
        {
            get
            {
                if (applicationId.HasValue)
                    return applicationId.Value;
                //get ApplicationId first
                using (aspnet_ApplicationsTableAdapter ada = new aspnet_ApplicationsTableAdapter())
                {
                    // The lookup uses the lowercased application name, so a configured name that
                    // differs only in case still matches. Exactly one row must match; zero or
                    // several rows throw InvalidOperationException and leave the cache empty, so
                    // the next access queries again.
                    AuthorizationData.aspnet_ApplicationsDataTable dt = ada.GetDataByLoweredApplicationName(Membership.ApplicationName.ToLower());
                    if (dt.Count == 0)
                        throw new InvalidOperationException("Specified ApplicationName is not found in your Membership Provider DataSource!");
                    else if (dt.Count > 1)
                        throw new InvalidOperationException("More than one Application found with specified ApplicationName in your Membership Provider DataSource!");
                    applicationId = dt[0].ApplicationId;
                    return dt[0].ApplicationId;
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first decisive one wins: an empty or null action
        /// name permits, the Administrator role permits, an unregistered action permits, an unknown
        /// user is refused, a user-action row decides outright, any granting role permits, and
        /// anything else is refused. For example, a user with a user-action row whose Access is
        /// false is refused even when one of their roles grants the action.
        /// </summary>
        public bool IsActionPermited(string actionName, string userName)
        {
            if (string.IsNullOrEmpty(actionName))
                return true;
            // This check runs before ApplicationId is read, so administrators are permitted even
            // when the application lookup would throw.
            if (System.Web.Security.Roles.IsUserInRole(userName, "Administrator"))
                return true;
            Guid applicationId = this.ApplicationId;
            //Get actionId
            Guid actionId;
            using (aspnet_ActionsTableAdapter aa = new aspnet_ActionsTableAdapter())
            {
                AuthorizationData.aspnet_ActionsDataTable da = aa.GetDataByActionName(applicationId, actionName);
                // Only actions registered for this application are guarded; any other name is open
                // to everyone.
                if (da.Count == 0)
                    return true;
                actionId = da[0].ActionId;
            }
            Guid userId; //Get userId by userName
            using (aspnet_UsersTableAdapter ua = new aspnet_UsersTableAdapter())
            {
                AuthorizationData.aspnet_UsersDataTable dt = ua.GetDataByUsername(userName, applicationId);
                if (dt.Count == 0)
                    return false;
                userId = dt[0].UserId;
            }
            using (aspnet_UsersActionsTableAdapter uat = new aspnet_UsersActionsTableAdapter())
            {//Get access by userId and actionId from user-action table
                // A user-level row overrides all roles: its Access value is returned as is,
                // whether it grants or denies.
                AuthorizationData.aspnet_UsersActionsDataTable dt = uat.GetDataByUserId(actionId, userId);
                if (dt.Rows.Count > 0)
                    return dt[0].Access;
            }
            //Get all roles of a user
            List<Guid> roles = GetUserRoles(userId);
            if (roles == null)
                return false;
            using (aspnet_RolesActionsTableAdapter ridat = new aspnet_RolesActionsTableAdapter())
            {
                // Role rows with Access false do not deny; they are skipped, so a single granting
                // role among several is enough to permit.
                foreach (Guid roleId in roles)
                {
                    AuthorizationData.aspnet_RolesActionsDataTable dt = ridat.GetDataByRoleId(roleId, actionId);//Get access by roleId and actionId
                    if (dt.Rows.Count > 0 && dt[0].Access)
                        return true;
                }
            }
            return false;//By default, refused
        }
        /// <summary>
        /// All four grant and deny methods resolve the action first; an unknown action name throws
        /// ArgumentException before anything is written.
        /// </summary>
        public void GrantActionToRoles(string actionName, ReadOnlyCollection<string> roles)
        {
            ChangeActionForRoles(GetActionIdByName(actionName), roles, true); 
        }
        public void DenyActionFromRoles(string actionName, ReadOnlyCollection<string> roles)
        {
            ChangeActionForRoles(GetActionIdByName(actionName), roles, false); 
        }
        public void GrantActionToUsers(string actionName, ReadOnlyCollection<string> users)
        {
            ChangeActionForUsers(GetActionIdByName(actionName), users, true); 
        }
        public void DenyActionFromUsers(string actionName, ReadOnlyCollection<string> users)
        {
            ChangeActionForUsers(GetActionIdByName(actionName), users, false); 
        }
        /// <summary>
        /// Lists only actions whose role-action row has Access true, each loaded through
        /// Action.Load. An unknown role name throws ArgumentException instead of returning an empty
        /// list.
        /// </summary>
        public ReadOnlyCollection<Action> GetActionsForRole(string roleName)
        {
            List<Action> actions = new List<Action>();
            //first, determine roleId  by rolename
            Guid roleId;
            using (aspnet_RolesTableAdapter ad = new aspnet_RolesTableAdapter())
            {
                AuthorizationData.aspnet_RolesDataTable dt = ad.GetDataByRoleName(roleName, this.ApplicationId);
                if (dt.Count > 0)
                    roleId = dt[0].RoleId;
                else
                    throw new ArgumentException("oOops! Unable to find specified role name: " + roleName);
            }
            using (aspnet_RolesActionsTableAdapter radt = new aspnet_RolesActionsTableAdapter())
            {
                AuthorizationData.aspnet_RolesActionsDataTable dt = radt.GetActionsForRole(roleId);
                if (dt.Count > 0)
                {
                    foreach (AuthorizationData.aspnet_RolesActionsRow r in dt)
                        if (r.Access)
                            actions.Add(Action.Load(r.ActionId));
                }
            }
            return actions.AsReadOnly();
        }
        /// <summary>
        /// Builds the list from role grants first, then user-level grants, keeping duplicates when
        /// an action is granted from more than one source. A user-level row with Access false is
        /// skipped but does not remove the same action granted through a role, so this list can
        /// include actions that IsActionPermited refuses.
        /// </summary>
        public ReadOnlyCollection<Action> GetActionsForUser(string userName)
        {
            Guid userId;
            List<Guid> roles = new List<Guid>();
            List<Action> actions = new List<Action>();
            using (aspnet_UsersTableAdapter ua = new aspnet_UsersTableAdapter())
            {
                AuthorizationData.aspnet_UsersDataTable dt = ua.GetDataByUsername(userName, this.ApplicationId);
                if (dt.Count == 0)
                    throw new ArgumentException("oOops! Unable to GetActionsForUser, Invalid username specified:" + userName);
                userId = dt[0].UserId;
            }
            using (aspnet_UsersInRolesTableAdapter ad = new aspnet_UsersInRolesTableAdapter())
            {
                AuthorizationData.aspnet_UsersInRolesDataTable dt = ad.GetDataByUserId(userId);
                foreach (AuthorizationData.aspnet_UsersInRolesRow row in dt)
                    roles.Add(row.RoleId);
            }
            using (aspnet_RolesActionsTableAdapter ad = new aspnet_RolesActionsTableAdapter())
            {
                foreach (Guid roleId in roles)
                {
                    AuthorizationData.aspnet_RolesActionsDataTable dt = ad.GetActionsForRole(roleId);
                    foreach (AuthorizationData.aspnet_RolesActionsRow r in dt)
                        if (r.Access)
                            actions.Add(Action.Load(r.ActionId));
                }
            }
            using (aspnet_UsersActionsTableAdapter ua = new aspnet_UsersActionsTableAdapter())
            {
                AuthorizationData.aspnet_UsersActionsDataTable dt = ua.GetActionsForUser(userId);//by userId
                if (dt.Count > 0)
                    foreach (AuthorizationData.aspnet_UsersActionsRow row in dt)
                        if (row.Access)
                            actions.Add(Action.Load(row.ActionId));
            }
            return actions.AsReadOnly();
        }
        /// <summary>
        /// True when the action name has at least one row for this application; no user or role is
        /// consulted.
        /// </summary>
        public bool IsActionAvailable(string actionName)
        {
            using (aspnet_ActionsTableAdapter ad = new aspnet_ActionsTableAdapter())
            {
                AuthorizationData.aspnet_ActionsDataTable dt = ad.GetDataByActionName(this.ApplicationId, actionName);
                return dt.Count > 0;
            }
        }
        private void ChangeActionForUsers(Guid actionId, ReadOnlyCollection<string> users, bool access)
        {
            List<Guid> usersId = new List<Guid>();
            // The using statement has no braces, so it covers the whole foreach. Every name is
            // resolved before the second block runs, so one unknown user name throws
            // ArgumentException and no user-action row is written for any user in the list.
            using(aspnet_UsersTableAdapter ud = new aspnet_UsersTableAdapter())
            foreach (string userName in users)
            {
                    AuthorizationData.aspnet_UsersDataTable dt = ud.GetDataByUsername(userName, this.ApplicationId);
                    if (dt.Count == 0)
                        throw new ArgumentException("oOops! Unable to ChangeRuleForUsers, Invalid username specified.");
                    usersId.Add(dt[0].UserId);
            }
            using (aspnet_UsersActionsTableAdapter uad = new aspnet_UsersActionsTableAdapter())
            {
                foreach (Guid userId in usersId)
                {
                    // Upsert per user: inserts a link row with the given access when none exists,
                    // otherwise overwrites Access on the first existing row, so a later grant or
                    // deny replaces an earlier one.
                    AuthorizationData.aspnet_UsersActionsDataTable dt = uad.GetDataByUserId(actionId, userId);
                    if (dt.Count == 0)
                        uad.Insert(actionId, userId, access);
                    else
                    {
                        dt[0].Access = access;
                        uad.Update(dt[0]);
                    }
                }
            }
        }
        /// <summary>
        /// As with users, all role names are resolved before any write, so one unknown role name
        /// throws and leaves every role-action row unchanged.
        /// </summary>
        private void ChangeActionForRoles(Guid actionId, ReadOnlyCollection<string> roles, bool access)
        {
            List<Guid> rolesId = new List<Guid>();
            using (aspnet_RolesTableAdapter rad = new aspnet_RolesTableAdapter())
            foreach (string roleName in roles)
            {
                   AuthorizationData.aspnet_RolesDataTable dt = rad.GetDataByRoleName(roleName, this.ApplicationId);
                    if (dt.Count == 0)
                        throw new ArgumentException("oOops! Unable to ChangeRuleForRoles, Invalid rolename specified.");
                    rolesId.Add(dt[0].RoleId);
            }
            using (aspnet_RolesActionsTableAdapter radt = new aspnet_RolesActionsTableAdapter())
            {
                foreach (Guid roleId in rolesId)
                {
                    AuthorizationData.aspnet_RolesActionsDataTable dt = radt.GetDataByRoleId(roleId, actionId);
                    // Denying a role that has no row writes nothing, because a missing row and a
                    // row with Access false both fail the role check in IsActionPermited. An
                    // existing row is updated in place, so granting and then denying leaves one
                    // row with Access false.
                    if (dt.Count == 0 && access)
                        radt.Insert(actionId, roleId, access);
                    else if (dt.Count > 0)
                    {
                        dt[0].Access = access;
                        radt.Update(dt[0]);
                    }
                }
            }
        }
        /// <summary>
        /// Collects the role ids linked to the user; a user with no roles gets an empty list.
        /// </summary>
        private List<Guid> GetUserRoles(Guid userId)
        {
            List<Guid> roles = new List<Guid>();
            using (aspnet_UsersInRolesTableAdapter ad = new aspnet_UsersInRolesTableAdapter())
            {
                AuthorizationData.aspnet_UsersInRolesDataTable dt = ad.GetDataByUserId(userId);
                foreach (AuthorizationData.aspnet_UsersInRolesRow row in dt)
                    roles.Add(row.RoleId);
            }
            return roles;
        }
        /// <summary>
        /// Shared by the grant and deny methods; when several rows match, the first one's id is
        /// used.
        /// </summary>
        private Guid GetActionIdByName(string actionName)
        {
            using (aspnet_ActionsTableAdapter ad = new aspnet_ActionsTableAdapter())
            {
                AuthorizationData.aspnet_ActionsDataTable dt = ad.GetDataByActionName(this.ApplicationId, actionName);
                if (dt.Count == 0)
                    throw new ArgumentException("Unable to find specified actionName in Membership provider data source!");
                return dt[0].ActionId;
            }
        }
    }
}
