namespace LANBEREX.AppHealth.Core.HealthTools;

/// <summary>
/// Whether the team's own pages may run a tool.
/// </summary>
/// <remarks>
/// An interface rather than a configured role because the right test differs
/// between hosts.
/// </remarks>
public interface IHealthToolAccess
{
    /// <summary>True when the user may run a tool, filter or preview.</summary>
    /// <remarks>
    /// A method rather than a value because the host checks the user's
    /// <c>ClaimsPrincipal</c>, which is only valid during render, and because a host
    /// may want to call its own authentication service here.
    /// </remarks>
    Task<bool> CanRun();
}
