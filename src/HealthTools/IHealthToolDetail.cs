namespace LANBEREX.AppHealth.Core.HealthTools;

/// <summary>
/// Gives a tool the card the tools page shows with its result.
/// </summary>
/// <remarks>
/// A separate interface rather than a member of <see cref="IHealthTool"/>, for the
/// same reason <c>IDataCheckDetail</c> is one: a tool whose result is its line of
/// text implements only <see cref="IHealthTool"/>, and the page is written against
/// neither SMS nor the card.
/// </remarks>
public interface IHealthToolDetail
{
    /// <summary>
    /// The component the page renders, with its parameters bound through
    /// <c>DynamicComponent</c>.
    /// </summary>
    Type DetailComponentType { get; }
}
