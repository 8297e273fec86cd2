namespace LANBEREX.AppHealth.Core.DataChecks;

/// <summary>
/// Gives a <see cref="IDataCheck"/> the page that shows what it counted.
/// </summary>
/// <remarks>
/// A separate interface rather than a member of <see cref="IDataCheck"/>, for the
/// same reason <c>IHealthToolDetail</c> is one: a check whose count is its whole
/// result implements only <see cref="IDataCheck"/>, and the page is not written
/// against a product.
/// </remarks>
public interface IDataCheckDetail
{
    /// <summary>The page the panel shows findings with, named by its own type.</summary>
    Type DetailComponentType { get; }
}
