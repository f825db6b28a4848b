/*
 * Whether an operation succeeded, together with its output text.
 */
namespace TeldeLia.Models;

public record ProcessResult(bool Success, string Output);
