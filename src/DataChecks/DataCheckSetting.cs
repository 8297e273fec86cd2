namespace LANBEREX.AppHealth.Core.DataChecks;

/// <summary>
/// The settings the user has chosen for one data check, for one run.
/// </summary>
/// <remarks>
/// Not a host's settings record, and not bound to configuration. The panel builds one
/// of these from the page's text boxes and checkboxes each time a check runs, so a
/// product's check always reads settings in one shape no matter what it asked for.
/// </remarks>
public sealed record DataCheckSetting
{
    /// <summary>Whether the check is switched on.</summary>
    public bool IsOn { get; init; } = true;

    /// <summary>
    /// What is in the Limit box, exactly as the user typed it, or null or empty if the
    /// box is blank. The check asking for it has to check for that, the same as the number.
    /// </summary>
    public string? LimitText { get; init; }

    /// <summary>
    /// What the second number box holds, or null if the box is blank. Only ever filled in
    /// for a check whose <see cref="DataCheckDefinition.HasNumber"/> is true. A check that
    /// asks for a number has to check for null, because the check can run on its own, with
    /// no panel in front of it.
    /// </summary>
    public int? Number { get; init; }
}
