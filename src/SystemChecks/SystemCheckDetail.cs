namespace LANBEREX.AppHealth.Core.SystemChecks;

// One labelled fact a check reports for itself (a version, an endpoint,
// the HTTP status it got back).
public sealed record SystemCheckDetail
{
    // What the fact is, in human words: "Version", "Message Broker"
    // — shown next to the value when the check is expanded.
    public string Label { get; init; } = "";

    // The fact itself, a string in whatever way the check wants it to
    // read.
    public string Value { get; init; } = "";
}
