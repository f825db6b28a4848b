namespace TeldeLia.Services;

/// <summary>
/// Represents the state of a filter operation
/// </summary>
public class FilterState
{
    /// <summary>
    /// Gets or sets the count of yielded items
    /// </summary>
    public int YieldedCount { get; set; } = 0;
}
