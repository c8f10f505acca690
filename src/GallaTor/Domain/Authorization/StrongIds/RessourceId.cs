/*
 * Strong id for a ressource, where record equality compares Value, so equal ints match.
 */
namespace GallaTor.Domain.Authorization.StrongIds;

public record RessourceId(int Value);
