namespace LANBEREX.AppHealth.Core.Parts;

// One part's registration — its name, the base URL of its service,
// the path its version is read from, and the JSON property that holds
// the version in that response.
public sealed record AppHealthPart
{
    /// <summary>
    /// Every string here defaults to empty, so a BaseURL left unset reads as not configured.
    /// </summary>
    public string Name { get; init; } = "";

    // The part's base service URL; an empty value means this
    // particular system is "not configured".
    public string BaseURL { get; init; } = "";

    // The GET path the version is read from.
    public string VersionPath { get; init; } = "";

    // The JSON property inside the response's body that the version
    // is read out of; null when none is registered.
    public string? VersionJSONProperty { get; init; }
}
