using GallaTor.Common;
using GallaTor.Domain.Authorization;
using GallaTor.Domain.Authorization.Entities;
using GallaTor.Domain.Authorization.StrongIds;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using System.Windows;

namespace GallaTor.UI.Wpf.Core;

/// <summary>
/// usefull accessor and property for wpf project.
/// </summary>
/// <typeparam name="TUser"></typeparam>
public class WpfApplication<TUser> : Application, IPermissionGranting where TUser : class, IUser
{
    private readonly string _currentWindowsUserLogin;
    private PermissionSet? _userPermissions;
    private string _currentAppUserLogin;

    protected WpfApplication() : base()
    {

        // Stored upper-cased with the invariant culture, so IsRealWindowsUser only matches an
        // application login that is also upper-case.
        this._currentWindowsUserLogin = WindowsIdentity.GetCurrent().Name.ToUpperInvariant();
        // Empty until SetUser runs, so IsRealWindowsUser is false before a user is set.
        this._currentAppUserLogin = string.Empty;
    }

    /// <summary>
    /// Throws InvalidCastException if the running Application is not a WpfApplication&lt;TUser&gt;.
    /// </summary>
    [DisallowNull]
    public new static WpfApplication<TUser> Current => (WpfApplication<TUser>)Application.Current;

    /// <summary>
    /// current user or entity associated to the current windows user
    /// </summary>
    /// <value>The user.</value>
    [DisallowNull]
    public TUser User { get; private set; } = null!;

    /// <summary>
    /// is the windows user has access to this app
    /// </summary>
    /// <value><c>true</c> if this instance is real windows user; otherwise, <c>false</c>.</value>
    public bool IsRealWindowsUser => this._currentAppUserLogin == this._currentWindowsUserLogin;

    /// <summary>
    /// Gets the ressource identifier.
    /// </summary>
    /// <value>The ressource identifier.</value>
    [DisallowNull]
    public ApplicationId CurrentApplicationId { get; protected set; } = null!;

    /// <summary>
    /// Gets the API server information.
    /// </summary>
    /// <value>The API server information.</value>
    [DisallowNull]
    public ServerInformation ApiServer { get; protected set; } = null!;

    /// <summary>
    /// Gets the database server information.
    /// </summary>
    /// <value>The database server information.</value>
    [DisallowNull]
    public ServerInformation DatabaseServer { get; protected set; } = null!;

    /// <summary>
    /// return the current windows user login
    /// </summary>
    /// <value>The current windows user login.</value>
    public string CurrentWindowsUserLogin => this._currentWindowsUserLogin;

    /// <summary>
    /// current login of previously connected user
    /// </summary>
    /// <value>The current application user login.</value>
    public string CurrentAppUserLogin => this._currentAppUserLogin;

    /// <summary>
    /// true/false if the user has right
    /// </summary>
    /// <param name="ressourceCode">The ressource code.</param>
    /// <param name="type">The type.</param>
    /// <returns></returns>
    public bool IsGranted(string ressourceCode, TypePermission type)
    {
        // No permission set yet means every check is denied.
        if (this._userPermissions is null)
            return false;
        return this._userPermissions.IsGranted(ressourceCode, type);
    }

    /// <summary>
    /// true/false if the user has right
    /// </summary>
    /// <param name="resId">The resource identifier.</param>
    /// <param name="type">The type.</param>
    /// <returns></returns>
    public bool IsGranted(RessourceId resId, TypePermission type)
    {
        // Same deny-by-default rule as the string overload.
        if (this._userPermissions is null)
            return false;
        return this._userPermissions.IsGranted(resId, type);
    }

    /// <summary>
    /// set the current status
    /// </summary>
    /// <param name="user">The user.</param>
    /// <param name="permissionSet">The permission set.</param>
    public void SetUser(TUser user, PermissionSet permissionSet)
    {
        // User, login and permissions are replaced together; calling this again fully switches the
        // current user.
        this.User = user;
        this._currentAppUserLogin = user.Login;
        this._userPermissions = permissionSet;
    }

}
