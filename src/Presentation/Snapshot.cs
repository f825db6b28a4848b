/*
 * Holds data for one snapshot: its path, creation time, display name and description; the strings
 * start empty, not null.
 */
using System;

namespace TeldeLia.Presentation
{
    public class Snapshot
    {
        public string Path { get; set; } = string.Empty;
        public DateTime CreationTime { get; set; }
        public string DisplayName { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }
}
