/*
 * A plain holder of three settable path strings, with no logic.
 */
namespace TeldeLia.Services;

public class RunPaths
{
    public string TeldeLiaFolder { get; set; }
    public string RunBatPath { get; set; }
    public string FullPath { get; set; }    
}
