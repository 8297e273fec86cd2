namespace LANBEREX.AppHealth.Core.DataChecks;

using System.Collections.Generic;

/// <summary>
/// What one data check found when it last ran. The panel shows this, so a check ships
/// only a count and a state, plus the optional detail below.
/// </summary>
public sealed record DataCheckSummary
{
    /// <summary>The check this result belongs to.</summary>
    public string FriendlyID { get; init; } = "";

    /// <summary>How serious the result is.</summary>
    public DataCheckState State { get; init; }

    /// <summary>
    /// How many items the check found, or null when the check did not run at all,
    /// so the panel can word the two cases differently.
    /// </summary>
    public int? Count { get; init; }

    /// <summary>
    /// The named things a check found, with how many of each, or empty if the check did
    /// not break its count down. The panel lists each one with its own count under the
    /// total.
    /// </summary>
    public IReadOnlyList<DataCheckPart> FoundParts { get; init; } = [];

    /// <summary>
    /// A card describing the affected items, or null to show none. Its shape belongs to the
    /// check, not this project, which is why this is an object: the panel renders whichever
    /// component the check's <see cref="IDataCheckDetail"/> names. Counting never loads items.
    /// </summary>
    public object? Detail { get; init; }

    /// <summary>Optional small print, for example the ID of where a stuck one went.</summary>
    public string? Note { get; init; }
}
