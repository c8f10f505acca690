using GallaTor.Domain.Authorization.StrongIds;
using System.Linq;

namespace GallaTor.Domain.Authorization;

/// <summary>
/// permissions held by a user: each grants one type of permission on one ressource
/// </summary>
public class PermissionSet : IPermissionGranting
{
    private readonly (RessourceId Id, string Code, TypePermission Type)[] _permissions;

    public PermissionSet(params (RessourceId Id, string Code, TypePermission Type)[] permissions)
    {
        this._permissions = permissions;
    }

    public bool IsGranted(string ressourceCode, TypePermission type)
        => this._permissions.Any(p => p.Code == ressourceCode && p.Type == type);

    public bool IsGranted(RessourceId resId, TypePermission type)
        => this._permissions.Any(p => p.Id == resId && p.Type == type);
}
