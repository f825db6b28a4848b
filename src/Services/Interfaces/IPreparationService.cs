using TeldeLia.Services.LLMs;

namespace TeldeLia.Services.Interfaces
{
    /// <summary>
    /// Handles the initial user request processing before the main programming workflow.
    /// This service is responsible for URL validation & content extraction, and generates the final 
    /// request that will be passed to the programmer service.
    /// </summary>
    public interface IPreparationService
    {
        /// <summary>
        /// For a user request, detects URLs, and if any also do content extraction (firecrawl based on code settings selected)
        /// </summary>
        /// <remarks>
        /// URLs are validated first before being passed to the extraction service.
        /// Content extraction util is responsible of extracting value from actual url contents.
        /// </remarks>
        /// <param name="request">User request potentially containing URLs for content extraction</param>
        /// <param name="cancellationToken">Token to cancel the operation</param>
        /// <returns>Combined request string with URL content</returns>
        Task<string> CheckUrlsAndExtractInformation(string request, CancellationToken cancellationToken = default);
    }
}
