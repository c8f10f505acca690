/*
 * Kinds of permission checked on a ressource: reading, writing and deleting.
 */
namespace GallaTor.Domain.Authorization;

public enum TypePermission
{
    Read,
    Write,
    Delete
}
