/*
 * Wires a small in-memory email outbox into the app health library and plays the panel from the
 * console. One shared List<OutboxEmail> is handed to a data check, a failed-message query, a
 * system check and a retry tool, so a change the tool makes is seen by every later call on that
 * list. Main checks access and validates the limit before running the data check, then prints each
 * report. Only when edit and run rights are granted does it run the retry tool and rerun the
 * system check to show the effect.
 */
namespace LANBEREX.AppHealth.Example;

using System.Diagnostics;
using LANBEREX.AppHealth.Core.Access;
using LANBEREX.AppHealth.Core.DataChecks;
using LANBEREX.AppHealth.Core.FailedMessages;
using LANBEREX.AppHealth.Core.HealthTools;
using LANBEREX.AppHealth.Core.Hosts;
using LANBEREX.AppHealth.Core.Parts;
using LANBEREX.AppHealth.Core.SystemChecks;

/// <summary>One email in a small product's outbox, kept in memory.</summary>
public sealed record OutboxEmail
{
    /// <summary>What kind of email it is, for example "Invoice".</summary>
    public string Type { get; init; } = "";

    /// <summary>The host name of the queue it waits in.</summary>
    public string Queue { get; init; } = "";

    /// <summary>When it was put in the queue.</summary>
    public DateTime QueuedAtUTC { get; init; }

    /// <summary>Whether sending it failed.</summary>
    public bool IsFailed { get; init; }
}

/// <summary>Counts the emails that have waited in the queue for longer than the limit.</summary>
public sealed class StuckEmailsCheck(List<OutboxEmail> outbox) : IDataCheck, IDataCheckLimitValidation
{
    /// <summary>
    /// HasLimit with DefaultLimit "5" makes the limit a minute count; both Run and Main fall back
    /// to DefaultLimit when no limit text is given.
    /// </summary>
    public DataCheckDefinition Definition { get; } = new()
    {
        FriendlyID = "stuck-emails",
        Name = "Stuck emails",
        Group = "Emails",
        Description = "Emails that have waited in the queue for longer than the limit.",
        LooksFor = "queued emails",
        HasLimit = true,
        LimitLabel = "Older than (minutes)",
        DefaultLimit = "5",
    };

    public Task<DataCheckSummary> Run(DataCheckRequest request, CancellationToken cancellationToken)
    {
        // A blank or whitespace limit falls back to DefaultLimit, while non-numeric text makes
        // int.Parse throw, so callers pass the text through ValidateLimit first, as Main does.
        var limitText = string.IsNullOrWhiteSpace(request.Setting.LimitText) ? Definition.DefaultLimit! : request.Setting.LimitText;
        // The cutoff is the limit subtracted from now: with "5", an email queued 7 minutes ago is
        // older than the cutoff and counts.
        var queuedBeforeUTC = DateTime.UtcNow.AddMinutes(-int.Parse(limitText));
        // Failed emails are left out here because OutboxFailedMessages reports them. With Main's
        // data and limit 5, the Invoices at 12 and 30 minutes and the Reminder at 7 match, but the
        // Welcome at 2 minutes does not.
        var stuck = outbox.Where(email => !email.IsFailed && email.QueuedAtUTC < queuedBeforeUTC).ToList();
        // Each email Type becomes one part, so Main's data yields Invoice 2 and Reminder 1.
        var parts = stuck.GroupBy(email => email.Type)
            .Select(group => new DataCheckPart { FriendlyID = group.Key, Name = group.Key, Count = group.Count() })
            .ToList();
        // State takes the definition's IfFound only when something is stuck. Count is the sum of
        // the part counts, which equals the stuck total. The email list goes into Detail only for
        // a listing request.
        return Task.FromResult(new DataCheckSummary
        {
            FriendlyID = Definition.FriendlyID,
            State = stuck.Count > 0 ? Definition.IfFound : DataCheckState.Healthy,
            Count = parts.Sum(part => part.Count),
            FoundParts = parts,
            Detail = request.IsListing ? stuck : null,
        });
    }

    /// <summary>
    /// Returns an empty string for a whole number of zero or more and the message otherwise, so
    /// "-1" and "abc" both fail; Main compares the result to "" to decide.
    /// </summary>
    public string ValidateLimit(string limitText) =>
        int.TryParse(limitText, out var minutes) && minutes >= 0 ? "" : $"{Definition.LimitLabel} takes a whole number of minutes.";
}

/// <summary>Counts the failed emails per queue.</summary>
public sealed class OutboxFailedMessages(List<OutboxEmail> outbox) : IFailedMessageQueries
{
    public Task<FailedMessageSummary> GetFailedMessageSummary(CancellationToken cancellationToken)
    {
        var failed = outbox.Where(email => email.IsFailed).ToList();
        // Failed emails are grouped by Queue, so Main's data gives mail-2 1 and mail-1 1, total 2.
        var lines = failed.GroupBy(email => email.Queue)
            .Select(group => new FailedMessageLine { Name = group.Key, Count = group.Count() })
            .ToList();
        // Casting to DateTime? makes Max return null on an empty list instead of throwing.
        // Explanation is likewise null when nothing failed.
        return Task.FromResult(new FailedMessageSummary
        {
            Total = lines.Sum(line => line.Count),
            LatestAtUTC = failed.Max(email => (DateTime?)email.QueuedAtUTC),
            Lines = lines,
            Explanation = failed.Count > 0 ? "Some emails could not be sent; the outbox-retry tool puts them back in the queue." : null,
        });
    }
}

/// <summary>Reports the outbox as down while any email has failed.</summary>
public sealed class OutboxSystemCheck(List<OutboxEmail> outbox) : ISystemCheck
{
    public string FriendlyID => "outbox";

    public string Name => "Outbox";

    public SystemCheckGroup Group => SystemCheckGroup.Service;

    public bool IsApplicable => true;

    public Task<SystemCheckResult> Run(CancellationToken cancellationToken)
    {
        // The stopwatch times only the in-memory count below.
        var stopwatch = Stopwatch.StartNew();
        // Any failed email turns the state Down. The Queued detail counts the rest, 4 of Main's 6
        // emails before a retry and 6 after it.
        var failed = outbox.Count(email => email.IsFailed);
        return Task.FromResult(new SystemCheckResult
        {
            CheckFriendlyID = FriendlyID,
            Name = Name,
            Group = Group,
            State = failed > 0 ? SystemCheckState.Down : SystemCheckState.Operational,
            Reason = failed > 0 ? $"{failed} email(s) failed to send." : null,
            Details = [new SystemCheckDetail { Label = "Queued", Value = (outbox.Count - failed).ToString() }],
            RoundTripMs = stopwatch.ElapsedMilliseconds,
            CheckedAtUTC = DateTime.UtcNow,
        });
    }
}

/// <summary>Puts the failed emails back in the queue.</summary>
public sealed class OutboxRetryTool(List<OutboxEmail> outbox) : IHealthTool, IHealthToolAction
{
    public string FriendlyID => "outbox-retry";

    public string Name => "Retry failed emails";

    public string Description => "Puts the emails that failed to send back in the queue.";

    public string ConfirmationText => "Put every failed email back in the queue?";

    public Task<string> Run(CancellationToken cancellationToken)
    {
        var count = 0;
        // The loop uses an index because records are immutable: each failed email is replaced in
        // the shared list by a modified copy, so every other class holding the same list sees the
        // change.
        for (var i = 0; i < outbox.Count; i++)
        {
            if (outbox[i].IsFailed)
            {
                // QueuedAtUTC is reset to now, so a retried email is not counted as stuck until
                // the limit passes again.
                outbox[i] = outbox[i] with { IsFailed = false, QueuedAtUTC = DateTime.UtcNow };
                count++;
            }
        }

        return Task.FromResult($"Put {count} failed email(s) back in the queue.");
    }
}

/// <summary>The product's two parts: a sender with a service, and a reader not set up yet.</summary>
public sealed class OutboxParts : IPartQueries
{
    /// <summary>
    /// The Bounce reader sets no BaseURL and keeps its default empty string, which Main prints as
    /// not configured.
    /// </summary>
    public IReadOnlyList<AppHealthPart> GetParts() =>
    [
        new AppHealthPart { Name = "Mail sender", BaseURL = "http://localhost:5080", VersionPath = "/version", VersionJSONProperty = "version" },
        new AppHealthPart { Name = "Bounce reader" },
    ];
}

/// <summary>Lets a user in when their roles hold the panel's default role.</summary>
public sealed class RoleAccess(IReadOnlyCollection<string> roles) : IAppHealthAccess, IHealthToolAccess
{
    public Task<bool> CanView() => Task.FromResult(roles.Contains(AppHealthAuthorization.DefaultRole));

    /// <summary>
    /// Edit and run rights use the same test as view, so one role grants all three.
    /// </summary>
    public Task<bool> CanEdit() => CanView();

    public Task<bool> CanRun() => CanView();
}

/// <summary>Plays the panel: the host hands it the product's checks, tools and parts.</summary>
public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        var now = DateTime.UtcNow;
        // Four queued and two failed emails, aged relative to now, feed every check below.
        List<OutboxEmail> outbox =
        [
            new() { Type = "Welcome", Queue = "mail-1", QueuedAtUTC = now.AddMinutes(-2) },
            new() { Type = "Invoice", Queue = "mail-1", QueuedAtUTC = now.AddMinutes(-12) },
            new() { Type = "Invoice", Queue = "mail-2", QueuedAtUTC = now.AddMinutes(-30) },
            new() { Type = "Reminder", Queue = "mail-2", QueuedAtUTC = now.AddMinutes(-7) },
            new() { Type = "Invoice", Queue = "mail-2", QueuedAtUTC = now.AddMinutes(-20), IsFailed = true },
            new() { Type = "Welcome", Queue = "mail-1", QueuedAtUTC = now.AddMinutes(-40), IsFailed = true },
        ];
        var facts = new AppHealthHostFacts { ApplicationName = "Outbox", EnvironmentName = "Dev" };
        var access = new RoleAccess([AppHealthAuthorization.DefaultRole]);
        var check = new StuckEmailsCheck(outbox);
        var systemCheck = new OutboxSystemCheck(outbox);
        var tool = new OutboxRetryTool(outbox);
        var cancellationToken = CancellationToken.None;

        Console.WriteLine($"App health: {facts.ApplicationName} ({facts.EnvironmentName})");
        // Without view rights, nothing past the header is printed and the exit code is still 0.
        if (!await access.CanView())
        {
            return 0;
        }

        // The first command-line argument, when given, overrides the default limit. An invalid one
        // prints the message and exits with 1 before Run could throw on it.
        var limitText = args.Length > 0 ? args[0] : check.Definition.DefaultLimit!;
        var message = check.ValidateLimit(limitText);
        if (message != "")
        {
            Console.WriteLine(message);
            return 1;
        }

        // IsListing is set so the summary carries the stuck emails in Detail for the listing
        // below.
        var request = new DataCheckRequest { Setting = new DataCheckSetting { LimitText = limitText }, IsListing = true };
        var summary = await check.Run(request, cancellationToken);
        Console.WriteLine($"{check.Definition.Name} ({check.Definition.LimitLabel}: {limitText}): {summary.State}, {summary.Count} {check.Definition.LooksFor}");
        foreach (var part in summary.FoundParts)
        {
            Console.WriteLine($"  {part.Name}: {part.Count}");
        }

        // The as-cast with the empty fallback skips the loop when Detail is null or holds another
        // type.
        foreach (var email in summary.Detail as IEnumerable<OutboxEmail> ?? [])
        {
            Console.WriteLine($"  - {email.Type} on {email.Queue}, queued {email.QueuedAtUTC:HH:mm} UTC");
        }

        var failed = await new OutboxFailedMessages(outbox).GetFailedMessageSummary(cancellationToken);
        // LatestAtUTC is nullable, and a null value formats as empty text.
        Console.WriteLine($"Failed messages: {failed.Total}, latest {failed.LatestAtUTC:HH:mm} UTC");
        foreach (var line in failed.Lines)
        {
            Console.WriteLine($"  {line.Name}: {line.Count}");
        }

        Console.WriteLine(failed.Explanation);
        PrintSystemCheck(await systemCheck.Run(cancellationToken));
        foreach (var part in new OutboxParts().GetParts())
        {
            Console.WriteLine($"Part {part.Name}: {(part.BaseURL == "" ? "not configured" : part.BaseURL)}");
        }

        // The retry tool changes the shared outbox, so the system check is rerun afterwards and
        // now reports Operational.
        if (await access.CanEdit() && await access.CanRun())
        {
            Console.WriteLine($"{tool.Name}: {tool.ConfirmationText}");
            Console.WriteLine(await tool.Run(cancellationToken));
            PrintSystemCheck(await systemCheck.Run(cancellationToken));
        }

        return 0;
    }

    private static void PrintSystemCheck(SystemCheckResult result)
    {
        Console.WriteLine($"{result.Name} ({result.Group}): {result.State} in {result.RoundTripMs} ms at {result.CheckedAtUTC:HH:mm:ss} UTC");
        if (result.Reason is not null)
        {
            Console.WriteLine($"  {result.Reason}");
        }

        foreach (var detail in result.Details)
        {
            Console.WriteLine($"  {detail.Label}: {detail.Value}");
        }
    }
}
