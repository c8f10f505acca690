/*
 * Credentials sent to log in: an application code, a login and a password.
 */
namespace GallaTor.Domain.Authentication.DTOs;

public record LoginRequest(string ApplicationCode, string Login, string Password);
