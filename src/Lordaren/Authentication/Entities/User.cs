/*
 * User of the application, known to authorization by its login, which is empty by default.
 */
using GallaTor.Domain.Authorization.Entities;

namespace Lordaren.Authentication.Entities;

public class User : IUser
{
	public string Login { get; set; } = string.Empty;
}
