namespace LANBEREX.AppHealth.Core.DataChecks;

/// <summary>
/// Describes one data check that a product provides, so the panel can render the
/// list, the checkboxes and the limit text box. Everything the page shows about a
/// check comes from this record, so a product only has to describe a check once.
/// </summary>
public sealed record DataCheckDefinition
{
    /// <summary>A short stable ID for the check, for example "stuck-emails".</summary>
    public string FriendlyID { get; init; } = "";

    /// <summary>The check's name as people read it, for example "Stuck emails".</summary>
    public string Name { get; init; } = "";

    /// <summary>The heading the check is listed under, for example "Emails".</summary>
    public string Group { get; init; } = "";

    /// <summary>What the check is for, in plain language.</summary>
    public string Description { get; init; } = "";

    /// <summary>Plain words for what the check counts, used to word the finding.</summary>
    public string LooksFor { get; init; } = "";

    /// <summary>How serious a non-zero count is.</summary>
    public DataCheckState IfFound { get; init; } = DataCheckState.NeedsALook;

    /// <summary>Whether the check starts switched on.</summary>
    public bool IsOnByDefault { get; init; } = true;

    /// <summary>Whether the check shows a Limit text box.</summary>
    public bool HasLimit { get; init; }

    /// <summary>The label for the Limit box, for example "Older than (minutes)".</summary>
    public string? LimitLabel { get; init; }

    /// <summary>The Limit box's starting value, for example "5".</summary>
    public string? DefaultLimit { get; init; }

    /// <summary>Whether the check shows a second number box, for example "Keep one with up to".</summary>
    public bool HasNumber { get; init; }

    /// <summary>The label for the second number box.</summary>
    public string? NumberLabel { get; init; }

    /// <summary>
    /// Whether the page runs the check straight away, without the button.
    /// </summary>
    public bool RunsOnLoad { get; init; } = true;
}
