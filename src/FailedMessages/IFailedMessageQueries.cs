namespace LANBEREX.AppHealth.Core.FailedMessages;

/// <summary>
/// Counts failed messages without loading them.
/// </summary>
public interface IFailedMessageQueries
{
    /// <summary>
    /// How many failed messages each reason code covers.
    /// </summary>
    Task<FailedMessageSummary> GetFailedMessageSummary(CancellationToken cancellationToken);
}
