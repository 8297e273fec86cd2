using System;
using System.Collections.Generic;

namespace LANBEREX.AppHealth.Core.FailedMessages;

// What the system menu shows for each document system when it's
// unhealthy: a total count, a per-queue/per-type breakdown, the most
// recent occurrence, and a "what's wrong, in one sentence"
// explanation.
public sealed record FailedMessageSummary
{
    /// <summary>
    /// Nothing here computes Total; the builder keeps it equal to the Lines sum.
    /// </summary>
    public int Total { get; init; } // the sum of Lines[].Count

    public DateTime? LatestAtUTC { get; init; } // null where no system in the group exposes a timestamp

    /// <summary>
    /// Empty by default, which leaves Total at zero.
    /// </summary>
    public IReadOnlyList<FailedMessageLine> Lines { get; init; } = Array.Empty<FailedMessageLine>();

    // The one sentence the menu shows under the queue list —
    // telling the user (or their IT person) what's actually wrong.
    public string? Explanation { get; init; }
}
