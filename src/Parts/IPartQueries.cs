namespace LANBEREX.AppHealth.Core.Parts;

/// <summary>
/// The parts a host has, and their status rows per environment.
/// </summary>
public interface IPartQueries
{
    /// <summary>
    /// One row per part per environment.
    /// </summary>
    IReadOnlyList<AppHealthPart> GetParts();
}
