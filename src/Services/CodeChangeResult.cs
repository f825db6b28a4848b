namespace TeldeLia.Services;

/// <summary>
/// Outcome of applying one code change. OCNF: the old code was not found in the file.
/// </summary>
public enum CodeChangeResult
{
    Success,
    NoChange,
    NewFile,
    OCNF,
    OCNF_IncorectCodeOrder,
    OCNF_IncorrectFile,
    Error
}
