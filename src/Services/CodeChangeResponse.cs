/*
 * Immutable record pairing a code string with a CodeChangeResult and message; compares by value.
 */
namespace TeldeLia.Services;

public record CodeChangeResponse(string Code, CodeChangeResult Result, string Message);
