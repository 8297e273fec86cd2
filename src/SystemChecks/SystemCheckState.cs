namespace LANBEREX.AppHealth.Core.SystemChecks;

/// <summary>
/// The result of a system check, in plain words rather than the numbers the
/// service itself sends.
/// </summary>
public enum SystemCheckState
{
    /// <summary>The check ran and everything it measured is within its limits.</summary>
    Operational,

    /// <summary>The check ran and something on the measured machine is past its limit.</summary>
    Down,

    /// <summary>
    /// The check never ran: the page the check reads is not served here, or the
    /// beacon a <see cref="SystemCheckGroup.Service"/> check reads does not exist on
    /// this server. Says nothing about the service being stopped; that is what
    /// <see cref="Down"/> is for.
    /// </summary>
    NotConfigured,
}
