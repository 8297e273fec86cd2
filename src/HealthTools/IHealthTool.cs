namespace LANBEREX.AppHealth.Core.HealthTools;

/// <summary>
/// One thing the hub's Tools page can do to or about the database: count something
/// read-only, or act on it.
/// </summary>
/// <remarks>
/// Tools sit beside the data checks, which answer "is there a problem?", and the
/// repairs and message actions. Their names use plain words for what a task is for
/// rather than SMS words.
/// </remarks>
public interface IHealthTool
{
    /// <summary>
    /// A short stable ID for the tool, for example "sendreceive-sender-compact".
    /// </summary>
    /// <remarks>
    /// Kept separate from <see cref="Name"/> so that renaming the tool does not
    /// change its ID.
    /// </remarks>
    string FriendlyID { get; }

    /// <summary>The tool's name as people read it, for example "Compact the sender".</summary>
    string Name { get; }

    /// <summary>
    /// A sentence saying what the tool is for, in plain language.
    /// </summary>
    string Description { get; }
}
