/*
 * Message-only exceptions, one for each LLM or file-save failure, so that callers can catch each
 * case by its type.
 */
namespace TeldeLia.Models;

public class LLMTokenLimitExceededException(string message) : Exception(message);

public class LLMContentFilteredException(string message) : Exception(message);

public class LLMDeprecatedException(string message) : Exception(message);

public class LLMAPIKeyNotSet(string message) : Exception(message);

public class LLMAPIKeyNotFound(string message) : Exception(message);

public class FileSaveException(string message) : Exception(message);
