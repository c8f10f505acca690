/*
 * A user as authorization sees it, known only by its login.
 */
namespace GallaTor.Domain.Authorization.Entities;

public interface IUser
{
    string Login { get; }
}
