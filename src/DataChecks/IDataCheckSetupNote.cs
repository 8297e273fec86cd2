namespace LANBEREX.AppHealth.Core.DataChecks;

/// <summary>
/// Lets a check say, on the Check now page, that running it may hand work to the
/// host's own services — for example a resend check that re-sends messages and can
/// then start the service sending them.
/// </summary>
/// <remarks>
/// Shown in full rather than truncated, because it is the information deciding
/// whether the button gets pressed; <see cref="DataCheckDefinition.Description"/>
/// is the meaning, this is the consequence.
/// </remarks>
public interface IDataCheckSetupNote
{
    /// <summary>The note to show, or empty when running the check hands off nothing.</summary>
    string GetSetupNote();
}
