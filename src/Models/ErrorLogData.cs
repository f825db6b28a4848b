namespace TeldeLia.Models;

/// <summary>
/// An error report for the backend; the property names are its JSON field names.
/// </summary>
public class ErrorLogData
{
    public string error_type { get; set; }
    public string error_message { get; set; }
    public string stack_trace { get; set; }
}
