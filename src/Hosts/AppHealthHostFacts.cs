namespace LANBEREX.AppHealth.Core.Hosts;

// Per-host facts the registration supplies as literal values:
// application and tenant names, the display time zone, and the
// environment name. These belong in code, not in settings files.
public sealed record AppHealthHostFacts
{
    // Null when not supplied; an empty value is "not configured" the
    // same way an empty base URL is.
    public string? ApplicationName { get; init; }

    // Same two behaviors as ApplicationName, but for the tenant name.
    public string? TenantName { get; init; }

    // Like ApplicationName, but for the display time zone.
    public string? DisplayTimeZoneID { get; init; }

    // Whether the display time zone is chosen per user rather than
    // once for the host.
    public bool IsDisplayTimeZonePerUser { get; init; }

    // The organization's environment name ("Dev" through "Prod").
    // Null when not supplied, like ApplicationName/TenantName above.
    public string? EnvironmentName { get; init; }
}
