/*
 * Checks PermissionSet lookups by code and by id against a set that holds one permission: Read on
 * ressource 7, coded USERS.
 */
using GallaTor.Domain.Authorization;
using GallaTor.Domain.Authorization.StrongIds;
using Xunit;

namespace Lordaren.Windows.Wpf.Tests;

public class PermissionSetTests
{
    /// <summary>
    /// Built fresh for each test, since xUnit creates a new class instance for each test.
    /// </summary>
    private readonly PermissionSet _set = new((new RessourceId(7), "USERS", TypePermission.Read));

    [Fact]
    public void GrantsAHeldPermissionByCodeAndById()
    {
        Assert.True(_set.IsGranted("USERS", TypePermission.Read));
        Assert.True(_set.IsGranted(new RessourceId(7), TypePermission.Read));
    }

    [Fact]
    public void RefusesAnotherTypeOrAnotherRessource()
    {
        // A match needs both the ressource and the type, so a mismatch on either one alone gives
        // false.
        Assert.False(_set.IsGranted("USERS", TypePermission.Delete));
        Assert.False(_set.IsGranted(new RessourceId(7), TypePermission.Write));
        Assert.False(_set.IsGranted("PROFILS", TypePermission.Read));
        Assert.False(_set.IsGranted(new RessourceId(8), TypePermission.Read));
    }
}
