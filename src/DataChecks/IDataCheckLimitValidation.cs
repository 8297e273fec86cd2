namespace LANBEREX.AppHealth.Core.DataChecks;

/// <summary>
/// Lets a check with a <see cref="DataCheckDefinition.HasLimit">limit</see> reject
/// a value before anyone saves it.
/// </summary>
/// <remarks>
/// Separate from <see cref="IDataCheck"/> because most checks have no limit to
/// validate.
/// </remarks>
public interface IDataCheckLimitValidation
{
    /// <summary>Returns the message to show for <paramref name="limitText"/>, or empty when it is acceptable.</summary>
    string ValidateLimit(string limitText);
}
