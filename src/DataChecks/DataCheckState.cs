namespace LANBEREX.AppHealth.Core.DataChecks;

/// <summary>
/// How serious a data check's finding is.
/// </summary>
/// <remarks>
/// The panel draws these meanings in different colours, on the whole-page verdict
/// and on each part, so they are named once here rather than re-derived by every check.
/// </remarks>
public enum DataCheckState
{
    /// <summary>Nothing found worth a mention. Drawn green, say nothing.</summary>
    Healthy,

    /// <summary>
    /// Worth a look, but not an emergency: things are waiting longer than usual,
    /// but arriving and being sent. Drawn amber.
    /// </summary>
    NeedsALook,

    /// <summary>
    /// No longer working: things are not arriving or not being sent. Drawn red.
    /// </summary>
    Sick,

    /// <summary>
    /// The check itself could not run, for example the database is unreachable.
    /// This is not the same as finding nothing wrong. Drawn red.
    /// </summary>
    CouldNotCheck,
}
