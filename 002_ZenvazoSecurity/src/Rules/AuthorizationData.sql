-- The tables that RuleProvider reads: ASP.NET membership's (only the columns read) and its own
-- action tables.
CREATE TABLE aspnet_Applications (
    ApplicationId uniqueidentifier NOT NULL PRIMARY KEY,
    LoweredApplicationName nvarchar(256) NOT NULL UNIQUE
);
CREATE TABLE aspnet_Users (
    UserId uniqueidentifier NOT NULL PRIMARY KEY,
    ApplicationId uniqueidentifier NOT NULL REFERENCES aspnet_Applications (ApplicationId),
    LoweredUserName nvarchar(256) NOT NULL
);
CREATE TABLE aspnet_Roles (
    RoleId uniqueidentifier NOT NULL PRIMARY KEY,
    ApplicationId uniqueidentifier NOT NULL REFERENCES aspnet_Applications (ApplicationId),
    LoweredRoleName nvarchar(256) NOT NULL
);
CREATE TABLE aspnet_UsersInRoles (
    UserId uniqueidentifier NOT NULL REFERENCES aspnet_Users (UserId),
    RoleId uniqueidentifier NOT NULL REFERENCES aspnet_Roles (RoleId),
    PRIMARY KEY (UserId, RoleId)
);
CREATE TABLE aspnet_Actions (
    ActionId uniqueidentifier NOT NULL PRIMARY KEY,
    ApplicationId uniqueidentifier NOT NULL REFERENCES aspnet_Applications (ApplicationId),
    ActionName nvarchar(256) NOT NULL
);
CREATE TABLE aspnet_UsersActions (
    ActionId uniqueidentifier NOT NULL REFERENCES aspnet_Actions (ActionId),
    UserId uniqueidentifier NOT NULL REFERENCES aspnet_Users (UserId),
    Access bit NOT NULL,
    PRIMARY KEY (ActionId, UserId)
);
CREATE TABLE aspnet_RolesActions (
    ActionId uniqueidentifier NOT NULL REFERENCES aspnet_Actions (ActionId),
    RoleId uniqueidentifier NOT NULL REFERENCES aspnet_Roles (RoleId),
    Access bit NOT NULL,
    PRIMARY KEY (ActionId, RoleId)
);
