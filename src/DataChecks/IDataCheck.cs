namespace LANBEREX.AppHealth.Core.DataChecks;

/// <summary>
/// One thing the panel can check about the app's own data, described once.
/// </summary>
/// <remarks>
/// This is the data-health counterpart of <c>IHealthTool</c>. The interface is what
/// makes the panel's list open rather than fixed: a new check is another
/// implementation of it, and the page lists whatever the host hands it. Nothing about
/// SMS is here, so a product that keeps payroll or tickets in its own database writes
/// its own checks against this same interface.
/// </remarks>
public interface IDataCheck
{
    /// <summary>What the check is and is called.</summary>
    DataCheckDefinition Definition { get; }

    /// <summary>
    /// Runs the check and reports what it found.
    /// </summary>
    /// <remarks>
    /// Read-only by convention: this must never change the data.
    /// </remarks>
    /// <exception cref="OperationCanceledException">The panel reloaded mid-run.</exception>
    Task<DataCheckSummary> Run(DataCheckRequest request, CancellationToken cancellationToken);
}
