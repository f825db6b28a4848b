/*
 * Plain nested classes with nullable, settable properties describe an error body at several
 * optional levels: a response holding an error, whose details hold another typed error.
 * BackendApiException is an Exception that keeps an error type and a details string beside its
 * message.
 */
namespace TeldeLia.Services.LLMs
{
    public class BackendErrorResponse
    {
        public BackendError? Error { get; set; }
    }

    public class BackendError
    {
        public string? Message { get; set; }

        public string? Type { get; set; }

        public ErrorDetails? Details { get; set; }
    }

    public class ErrorDetails
    {
        public string? Type { get; set; }

        public Error? Error { get; set; }
    }

    public class Error
    {
        public string? Type { get; set; }

        public string? Message { get; set; }
    }

    public class BackendApiException : Exception
    {
        public string? ErrorType { get; }
        public string? ErrorDetails { get; }

        /// <summary>
        /// Both extra values may be null; only the message is passed on to the base Exception.
        /// </summary>
        public BackendApiException(string message, string? errorType, string? details) : base(message)
        {
            ErrorType = errorType;
            ErrorDetails = details;
        }
    }
}
