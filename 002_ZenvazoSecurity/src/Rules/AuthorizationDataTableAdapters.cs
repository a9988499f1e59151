/*
 * Reads and writes the authorization tables through plain ADO.NET. Each adapter method hands a SQL
 * text and its argument values to the shared base's Fill or Execute. The base opens a new
 * connection from configuration, binds the values as numbered parameters, runs the command and
 * disposes the reader, command and connection before returning. No connection or other state is
 * kept between calls. Queries return a new typed DataTable, and writes return the number of
 * affected rows.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Zenvazo.Security.Rules.AuthorizationDataTableAdapters
{
    /// <summary>
    /// Runs an adapter's SQL on the connection string named AuthorizationData in config, through
    /// the provider factory that its providerName names; values go in as parameters @p0, @p1, ...
    /// in the order given.
    /// </summary>
    public abstract class AuthorizationTableAdapter : Component
    {
        /// <summary>
        /// Creates a fresh table on every call and loads every row before the reader is disposed,
        /// so the caller gets a detached table. When no row matches, it returns an empty table, not
        /// null.
        /// </summary>
        protected static TTable Fill<TTable>(string sql, params object[] values) where TTable : DataTable, new()
        {
            TTable table = new TTable();
            // The using blocks dispose in reverse order: reader, then command, then connection.
            using (DbConnection connection = Open())
            using (DbCommand command = Command(connection, sql, values))
            using (DbDataReader reader = command.ExecuteReader())
                table.Load(reader);
            return table;
        }

        /// <summary>
        /// Returns the provider's affected-row count. For example, an Update whose keys match no
        /// row returns 0 and changes nothing.
        /// </summary>
        protected static int Execute(string sql, params object[] values)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = Command(connection, sql, values))
                return command.ExecuteNonQuery();
        }

        private static DbConnection Open()
        {
            // The ConnectionStrings indexer returns null for an unknown name, so a config without
            // this entry fails on the next line.
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["AuthorizationData"];
            // The factory is picked by the configured provider name, so the same SQL runs on
            // whichever ADO.NET provider the config names. That provider must accept the
            // @-prefixed parameter names built below.
            DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            connection.ConnectionString = settings.ConnectionString;
            // The connection is returned already open, and the caller owns it and must dispose it.
            connection.Open();
            return connection;
        }

        private static DbCommand Command(DbConnection connection, string sql, object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            // Binds values by position. For example, ("Clerk", applicationId) becomes @p0 =
            // "Clerk" and @p1 = applicationId, so the argument order must match the placeholder
            // numbers in the SQL. An empty array adds no parameters.
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i];
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }

    public class aspnet_ApplicationsTableAdapter : AuthorizationTableAdapter
    {
        public AuthorizationData.aspnet_ApplicationsDataTable GetDataByLoweredApplicationName(string loweredApplicationName)
        {
            // Compares the stored lowered name with the argument as given, without LOWER, so the
            // caller must pass an already lowered application name.
            return Fill<AuthorizationData.aspnet_ApplicationsDataTable>(
                "SELECT ApplicationId FROM aspnet_Applications WHERE LoweredApplicationName = @p0", loweredApplicationName);
        }
    }

    public class aspnet_UsersTableAdapter : AuthorizationTableAdapter
    {
        public AuthorizationData.aspnet_UsersDataTable GetDataByUsername(string userName, Guid applicationId)
        {
            // LOWER(@p0) lets any casing of the user name match the stored lowered name, within
            // the given application only.
            return Fill<AuthorizationData.aspnet_UsersDataTable>(
                "SELECT UserId FROM aspnet_Users WHERE LoweredUserName = LOWER(@p0) AND ApplicationId = @p1", userName, applicationId);
        }
    }

    public class aspnet_RolesTableAdapter : AuthorizationTableAdapter
    {
        /// <summary>
        /// Matches the role name case-insensitively in the same way as the user lookup, scoped to
        /// one application.
        /// </summary>
        public AuthorizationData.aspnet_RolesDataTable GetDataByRoleName(string roleName, Guid applicationId)
        {
            return Fill<AuthorizationData.aspnet_RolesDataTable>(
                "SELECT RoleId FROM aspnet_Roles WHERE LoweredRoleName = LOWER(@p0) AND ApplicationId = @p1", roleName, applicationId);
        }
    }

    public class aspnet_UsersInRolesTableAdapter : AuthorizationTableAdapter
    {
        public AuthorizationData.aspnet_UsersInRolesDataTable GetDataByUserId(Guid userId)
        {
            return Fill<AuthorizationData.aspnet_UsersInRolesDataTable>(
                "SELECT UserId, RoleId FROM aspnet_UsersInRoles WHERE UserId = @p0", userId);
        }
    }

    public class aspnet_ActionsTableAdapter : AuthorizationTableAdapter
    {
        /// <summary>
        /// The action name is compared as given, unlike user and role names, which are lowered
        /// first.
        /// </summary>
        public AuthorizationData.aspnet_ActionsDataTable GetDataByActionName(Guid applicationId, string actionName)
        {
            return Fill<AuthorizationData.aspnet_ActionsDataTable>(
                "SELECT ActionId, ActionName FROM aspnet_Actions WHERE ApplicationId = @p0 AND ActionName = @p1", applicationId, actionName);
        }

        public AuthorizationData.aspnet_ActionsDataTable GetDataByActionId(Guid actionId)
        {
            return Fill<AuthorizationData.aspnet_ActionsDataTable>(
                "SELECT ActionId, ActionName FROM aspnet_Actions WHERE ActionId = @p0", actionId);
        }
    }

    public class aspnet_UsersActionsTableAdapter : AuthorizationTableAdapter
    {
        public AuthorizationData.aspnet_UsersActionsDataTable GetDataByUserId(Guid actionId, Guid userId)
        {
            return Fill<AuthorizationData.aspnet_UsersActionsDataTable>(
                "SELECT ActionId, UserId, Access FROM aspnet_UsersActions WHERE ActionId = @p0 AND UserId = @p1", actionId, userId);
        }

        public AuthorizationData.aspnet_UsersActionsDataTable GetActionsForUser(Guid userId)
        {
            return Fill<AuthorizationData.aspnet_UsersActionsDataTable>(
                "SELECT ActionId, UserId, Access FROM aspnet_UsersActions WHERE UserId = @p0", userId);
        }

        /// <summary>
        /// Adds a row for the pair without looking for an existing one. The caller picks between
        /// Insert and Update.
        /// </summary>
        public int Insert(Guid actionId, Guid userId, bool access)
        {
            return Execute("INSERT INTO aspnet_UsersActions (ActionId, UserId, Access) VALUES (@p0, @p1, @p2)", actionId, userId, access);
        }

        public int Update(AuthorizationData.aspnet_UsersActionsRow row)
        {
            // Only Access changes. It is bound as @p0, with the row's two keys after it as @p1 and
            // @p2.
            return Execute("UPDATE aspnet_UsersActions SET Access = @p0 WHERE ActionId = @p1 AND UserId = @p2", row.Access, row.ActionId, row.UserId);
        }
    }

    public class aspnet_RolesActionsTableAdapter : AuthorizationTableAdapter
    {
        public AuthorizationData.aspnet_RolesActionsDataTable GetDataByRoleId(Guid roleId, Guid actionId)
        {
            return Fill<AuthorizationData.aspnet_RolesActionsDataTable>(
                "SELECT ActionId, RoleId, Access FROM aspnet_RolesActions WHERE RoleId = @p0 AND ActionId = @p1", roleId, actionId);
        }

        public AuthorizationData.aspnet_RolesActionsDataTable GetActionsForRole(Guid roleId)
        {
            return Fill<AuthorizationData.aspnet_RolesActionsDataTable>(
                "SELECT ActionId, RoleId, Access FROM aspnet_RolesActions WHERE RoleId = @p0", roleId);
        }

        public int Insert(Guid actionId, Guid roleId, bool access)
        {
            return Execute("INSERT INTO aspnet_RolesActions (ActionId, RoleId, Access) VALUES (@p0, @p1, @p2)", actionId, roleId, access);
        }

        public int Update(AuthorizationData.aspnet_RolesActionsRow row)
        {
            // Rewrites Access for the existing action–role pair taken from the row, and returns 0
            // if that pair has no row.
            return Execute("UPDATE aspnet_RolesActions SET Access = @p0 WHERE ActionId = @p1 AND RoleId = @p2", row.Access, row.ActionId, row.RoleId);
        }
    }
}
