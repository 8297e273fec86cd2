/*
 * Pins the default values of the library's data check, system check, failed message, part and host
 * types. Each test builds an object with as few settings as possible and asserts what the unset
 * members hold.
 */
namespace LANBEREX.AppHealth.Core.Tests;

using LANBEREX.AppHealth.Core.DataChecks;
using LANBEREX.AppHealth.Core.FailedMessages;
using LANBEREX.AppHealth.Core.Hosts;
using LANBEREX.AppHealth.Core.Parts;
using LANBEREX.AppHealth.Core.SystemChecks;

/// <summary>
/// Pins the defaults the library's comments promise to callers, a test for each folder.
/// </summary>
public class DefaultsTests
{
    [Fact]
    public void DataChecks_start_on_as_a_cheap_count_and_report_did_not_run()
    {
        // Only the two identifying fields are set, so every other assertion here reads a default:
        // on, run on load, no limit, no number, and NeedsALook when found.
        var definition = new DataCheckDefinition { FriendlyID = "stuck-emails", Name = "Stuck emails" };
        Assert.True(definition.IsOnByDefault);
        Assert.True(definition.RunsOnLoad);
        Assert.False(definition.HasLimit);
        Assert.False(definition.HasNumber);
        Assert.Equal(DataCheckState.NeedsALook, definition.IfFound);

        // A new request already holds a Setting, so reading request.Setting.IsOn does not throw.
        var request = new DataCheckRequest();
        Assert.False(request.IsListing);
        Assert.True(request.Setting.IsOn);
        Assert.True(string.IsNullOrEmpty(request.Setting.LimitText));
        Assert.Null(request.Setting.Number);

        var summary = new DataCheckSummary();
        Assert.NotNull(summary.FoundParts);
        Assert.Empty(summary.FoundParts);
        // Count stays null rather than zero, which the test name ties to a check that did not run.
        Assert.Null(summary.Count);
        Assert.Null(summary.Detail);
    }

    [Fact]
    public void SystemChecks_result_has_empty_details()
    {
        Assert.Empty(new SystemCheckResult().Details);
    }

    [Fact]
    public void FailedMessages_summary_has_no_lines_and_zero_total()
    {
        var summary = new FailedMessageSummary();
        Assert.Empty(summary.Lines);
        Assert.Equal(0, summary.Total);
    }

    [Fact]
    public void Parts_part_without_base_url_reads_as_not_configured()
    {
        var part = new AppHealthPart { Name = "Sender" };
        // An empty BaseURL is what the example Program prints as not configured.
        Assert.Equal("", part.BaseURL);
        Assert.Null(part.VersionJSONProperty);
    }

    [Fact]
    public void Hosts_facts_not_supplied_are_null()
    {
        var facts = new AppHealthHostFacts();
        Assert.Null(facts.ApplicationName);
        Assert.Null(facts.TenantName);
        Assert.Null(facts.DisplayTimeZoneID);
        Assert.Null(facts.EnvironmentName);
    }
}
