/*
 * Answers whether a permission type is granted on a ressource, given either by its code or by its
 * id.
 */
using GallaTor.Domain.Authorization.StrongIds;

namespace GallaTor.Domain.Authorization;

public interface IPermissionGranting
{
    bool IsGranted(string ressourceCode, TypePermission type);

    bool IsGranted(RessourceId resId, TypePermission type);
}
