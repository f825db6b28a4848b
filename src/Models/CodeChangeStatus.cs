/*
 * The state of one code change: New, Changed, Saved or Failed, and Default otherwise.
 */
namespace TeldeLia.Models;

public enum CodeChangeStatus
{
    Default,
    New,
    Changed,
    Saved,
    Failed
}
