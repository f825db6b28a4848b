namespace TeldeLia.Presentation
{
    /// <summary>
    /// Every property is required, so object initializers must assign all three values.
    /// </summary>
    public class RunPaths
    {
        required public string TeldeLiaFolder { get; set; }
        required public string RunBatPath { get; set; }
        required public string FullPath { get; set; }
    }
}
