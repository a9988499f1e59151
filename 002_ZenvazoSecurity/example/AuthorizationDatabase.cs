using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Web.Security;
using Zenvazo.Security;
using Zenvazo.Security.Rules.AuthorizationDataTableAdapters;

namespace Zenvazo.Example
{
    /// <summary>
    /// Sets up the database that App.config names, as an ASP.NET application's installer and its
    /// membership provider would: the library's tables, the two tables of Mono's SQLite role
    /// provider, and the application, users, roles and actions that RuleProvider reads. The tests
    /// use it too.
    /// </summary>
    public class AuthorizationDatabase : AuthorizationTableAdapter
    {
        /// <summary>
        /// Starts a new database file and adds the configured application; returns its id.
        /// </summary>
        public static Guid Create()
        {
            var connection = new DbConnectionStringBuilder { ConnectionString = ConfigurationManager.ConnectionStrings["AuthorizationData"].ConnectionString };
            File.Delete((string)connection["Data Source"]);
            using (var sql = new StreamReader(typeof(RuleProvider).Assembly.GetManifestResourceStream("AuthorizationData.sql")))
                Execute(sql.ReadToEnd());
            Execute("CREATE TABLE Roles (Rolename nvarchar(256) NOT NULL, ApplicationName nvarchar(256) NOT NULL)");
            Execute("CREATE TABLE UsersInRoles (Username nvarchar(256) NOT NULL, Rolename nvarchar(256) NOT NULL, ApplicationName nvarchar(256) NOT NULL)");
            return Insert("aspnet_Applications (ApplicationId, LoweredApplicationName)", Membership.ApplicationName.ToLower());
        }

        public static Guid AddUser(Guid applicationId, string userName)
        {
            return Insert("aspnet_Users (UserId, ApplicationId, LoweredUserName)", applicationId, userName.ToLower());
        }

        public static Guid AddRole(Guid applicationId, string roleName)
        {
            Roles.CreateRole(roleName);
            return Insert("aspnet_Roles (RoleId, ApplicationId, LoweredRoleName)", applicationId, roleName.ToLower());
        }

        public static void AddUserToRole(Guid userId, string userName, Guid roleId, string roleName)
        {
            Roles.AddUserToRole(userName, roleName);
            Execute("INSERT INTO aspnet_UsersInRoles (UserId, RoleId) VALUES (@p0, @p1)", userId, roleId);
        }

        public static Guid AddAction(Guid applicationId, string actionName)
        {
            return Insert("aspnet_Actions (ActionId, ApplicationId, ActionName)", applicationId, actionName);
        }

        /// <summary>
        /// Inserts a row whose first column is a new id, and returns that id.
        /// </summary>
        private static Guid Insert(string tableAndColumns, params object[] values)
        {
            object[] row = new object[] { Guid.NewGuid() }.Concat(values).ToArray();
            Execute("INSERT INTO " + tableAndColumns + " VALUES (" + string.Join(", ", row.Select((value, i) => "@p" + i)) + ")", row);
            return (Guid)row[0];
        }
    }
}
