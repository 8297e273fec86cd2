namespace LANBEREX.AppHealth.Core.SystemChecks;

/// <summary>
/// Gives a check somewhere to put a card of its own under its row.
/// </summary>
/// <remarks>
/// A separate interface rather than a member of <see cref="ISystemCheck"/>, for
/// the same reason <c>IHealthToolDetail</c> is one: a check with nothing to
/// expand implements only <see cref="ISystemCheck"/>, and the page does not care
/// whether a check is SMS rather than something a product of its own plugged in.
/// </remarks>
public interface ISystemCheckDetail
{
    /// <summary>
    /// The component the page opens when a result is clicked, with its parameters
    /// bound through <c>DynamicComponent</c>.
    /// </summary>
    Type DetailComponentType { get; }
}
