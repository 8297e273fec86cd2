namespace LANBEREX.AppHealth.Core.FailedMessages;

// One row of the summary: a queue or workflow-instance type that has
// failed messages right now, with the count of its own rows.
public sealed record FailedMessageLine
{
    public string Name { get; init; } = ""; // a host name (server queues) or an instance type (workflow instances)

    /// <summary>
    /// Counts only this line's rows; Total adds these up.
    /// </summary>
    public int Count { get; init; }
}
