using System;
using System.Collections.Generic;

namespace LANBEREX.AppHealth.Core.SystemChecks;

// What one system's check reports: its name, whether it's healthy,
// and the facts. Producers measure time themselves —
// CheckedAtUTC stamped after the whole check finishes, RoundTripMs a
// per-check measurement.
//
// A healthy result usually carries no Reason: the State already says
// so. For a failing check, Endpoint describes where it looked and
// Reason says what came back or why it couldn't be trusted.
public sealed record SystemCheckResult
{
    public string CheckFriendlyID { get; init; } = ""; // the check/group key — "sql", "concierge"

    public string Name { get; init; } = ""; // the check's own label

    /// <summary>
    /// Left unset, Group and State take their enum's default value, so a producer sets both.
    /// </summary>
    public SystemCheckGroup Group { get; init; }

    public SystemCheckState State { get; init; }

    public string? Reason { get; init; } // null when the check has nothing to say

    // A check's own facts about what it found — versions, endpoints,
    // counters. Empty unless the check adds some.
    /// <summary>
    /// Record equality compares Details by reference, so equal facts in separate lists make results
    /// unequal.
    /// </summary>
    public IReadOnlyList<SystemCheckDetail> Details { get; init; } = Array.Empty<SystemCheckDetail>();

    public string? Endpoint { get; init; } // the exact URL the check asked; null when no single URL fits

    public string? HTTPStatus { get; init; } // the HTTP status the service answered with, verbatim ("200 OK", "404 Not Found")

    public long? RoundTripMs { get; init; } // client-observed, per-system; null when this system's work never started

    public bool IsTimedOut { get; init; } // the per-system timeout fired

    /// <summary>
    /// DateTime doesn't enforce UTC; its Kind is whatever the producer stamped.
    /// </summary>
    public DateTime CheckedAtUTC { get; init; } // stamped after the whole check finishes
}
