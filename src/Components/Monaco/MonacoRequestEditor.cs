namespace TeldeLia.Components.Monaco;

/// <summary>
/// The request editor: the workspace editor with word wrap always on.
/// </summary>
public sealed partial class MonacoRequestEditor : MonacoEditor
{
    public MonacoRequestEditor() : base(wordWrap: true)
    {
    }
}
