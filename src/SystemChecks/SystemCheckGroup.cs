namespace LANBEREX.AppHealth.Core.SystemChecks;

/// <summary>
/// The heading a <see cref="ISystemCheck">check</see> is listed under on the
/// connection page.
/// </summary>
public enum SystemCheckGroup
{
    /// <summary>A service of the app itself.</summary>
    Service,

    /// <summary>A service the rest of this solution depends on being reachable.</summary>
    Integration,
}
