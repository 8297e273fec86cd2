namespace LANBEREX.AppHealth.Core.Access;

/// <summary>
/// Names the authorization policy and role the panel's pages are guarded with.
/// </summary>
/// <remarks>
/// The page decides which role it asks for; what that role can actually do is a
/// host decision. A host that runs a panel over data nobody on the team should see
/// simply never maps this role.
/// </remarks>
public static class AppHealthAuthorization
{
    /// <summary>The pages' authorization policy.</summary>
    public const string PolicyName = "LANBEREX.AppHealth.Admin";

    /// <summary>The role the panel's policy requires, by default.</summary>
    public const string DefaultRole = "Admin";
}
