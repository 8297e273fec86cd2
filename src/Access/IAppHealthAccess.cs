namespace LANBEREX.AppHealth.Core.Access;

/// <summary>
/// Whether the team's own pages may see the panel, and act inside it.
/// </summary>
/// <remarks>
/// There are two answers rather than one because looking and doing are not the
/// same call. The panel makes "may look" and "may act" different questions, so
/// each gets its own method.
///
/// A method rather than a value because the host authorizes on
/// <c>ClaimsPrincipal</c>, which is only valid during render, and because a host
/// may want to call its own authentication service here.
/// </remarks>
public interface IAppHealthAccess
{
    /// <summary>True when the user may see the panel's pages: checks, parts and tools.</summary>
    Task<bool> CanView();

    /// <summary>True when the user may run a data check, a repair, a part action or a tool.</summary>
    Task<bool> CanEdit();
}
