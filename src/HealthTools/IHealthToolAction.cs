namespace LANBEREX.AppHealth.Core.HealthTools;

/// <summary>
/// Runs a tool that changes the database.
/// </summary>
/// <remarks>
/// Kept apart from <see cref="IHealthTool"/> because a read-only tool's only test is
/// "may this user see the page", and that test does not carry over to anything here.
/// The tool's page only offers the action once the host supplies an
/// <see cref="IHealthToolAccess"/> that says the user may run something.
/// </remarks>
public interface IHealthToolAction
{
    /// <summary>The sentence the confirmation shows before running. Never empty.</summary>
    string ConfirmationText { get; }

    /// <summary>
    /// Does the tool's work, and returns the line saying what it did.
    /// </summary>
    /// <exception cref="OperationCanceledException">The page reloaded mid-run.</exception>
    Task<string> Run(CancellationToken cancellationToken);
}
