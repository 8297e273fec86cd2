namespace LANBEREX.AppHealth.Core.SystemChecks;

/// <summary>
/// One independent check of how the app and its integrations are behaving, described once.
/// </summary>
/// <remarks>
/// Pure description, nothing about one application: that is why this
/// interface lives in LANBEREX.AppHealth.Core while the SMS service's own remote calls
/// do not. A product plugs its checks into the connection page by implementing
/// this and registering them.
/// </remarks>
public interface ISystemCheck
{
    /// <summary>
    /// A short stable ID for the check, used to name its detail page, for example
    /// "sms-service-backend".
    /// </summary>
    /// <remarks>
    /// Kept separate from <see cref="Name"/> so that renaming a check, which changes
    /// the heading shown on every server, does not change the page its detail opens.
    /// </remarks>
    string FriendlyID { get; }

    /// <summary>The check's name as people read it, for example "SMS service backend".</summary>
    string Name { get; }

    /// <summary>The heading the check is listed under.</summary>
    SystemCheckGroup Group { get; }

    /// <summary>
    /// False when the check does not apply to this server, which is not the same as
    /// the thing it checks being down.
    /// </summary>
    bool IsApplicable { get; }

    /// <summary>
    /// Runs the check, and reports on the machine the connection page lives on.
    /// </summary>
    /// <remarks>
    /// Never throws for a problem with the thing being checked: a page that is down
    /// is reported in <see cref="SystemCheckResult.State"/>, and a remote call that
    /// fails is reported as <see cref="SystemCheckState.Down"/> too.
    /// </remarks>
    Task<SystemCheckResult> Run(CancellationToken cancellationToken);
}
