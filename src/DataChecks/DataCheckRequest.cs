namespace LANBEREX.AppHealth.Core.DataChecks;

/// <summary>
/// What the panel asks a check to do: the settings to apply and whether to list.
/// </summary>
/// <remarks>
/// <see cref="DataCheckSetting.Number"/> comes from <see cref="DataCheckDefinition.HasNumber"/>
/// the same way <see cref="DataCheckSetting.LimitText"/> comes from
/// <see cref="DataCheckDefinition.HasLimit"/>: the panel clears whatever the check did
/// not ask for. A check that has a number still has to check for the null, because the
/// check can run on its own, with no panel in front of it.
/// </remarks>
public sealed record DataCheckRequest
{
    /// <summary>The settings to apply for this run.</summary>
    public DataCheckSetting Setting { get; init; } = new DataCheckSetting();

    /// <summary>
    /// True when the user has asked to see the affected items, and the check should fill
    /// <see cref="DataCheckSummary.Detail"/>. False for the cheap count the panel runs more
    /// often, which must not load items.
    /// </summary>
    public bool IsListing { get; init; }
}
