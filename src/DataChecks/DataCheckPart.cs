namespace LANBEREX.AppHealth.Core.DataChecks;

/// <summary>
/// One named thing that a check found, for example one type of message that is
/// stuck, with how many there are. A check can find several of these. The panel
/// lists each one with its own count, and adds up every count to get the total, so
/// a list of these is what keeps the per-type breakdown and the total in step.
/// </summary>
public sealed record DataCheckPart
{
    /// <summary>The type's own stable ID, for example "SendReceiveSummary".</summary>
    public string FriendlyID { get; init; } = "";

    /// <summary>The type's name as people read it, for example "Daily totals".</summary>
    public string Name { get; init; } = "";

    /// <summary>How many of this type the check found.</summary>
    public int Count { get; init; }
}
