/*
 * Strong id for an application, wrapping an int with record value equality.
 */
namespace GallaTor.Domain.Authorization.StrongIds;

public record ApplicationId(int Value);
