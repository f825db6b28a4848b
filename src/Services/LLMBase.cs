/*
 * Shared groundwork for LLM services. It reads an API key through an environment variable whose
 * name comes from settings, and it turns a proposed edit into a CodeChange whose path may be
 * rerouted. UseResult calls RedirectFromCCFolder before touching the disk, so placeholder files
 * for new code are created at the rerouted location.
 */
using TeldeLia.Models;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.Paths;
using System.Text.RegularExpressions;

namespace TeldeLia.Services;

/// <summary>
/// Base class for LLM services with common functionality
/// </summary>
public abstract class LLMBase
{
	protected readonly LLMStatsService _statsService;
	protected readonly ISettingsService _settingsService;

	/// <summary>
	/// The {0} slot receives the environment variable name, so the key value itself never appears
	/// in the message.
	/// </summary>
	public const string API_KEY_NOT_FOUND_MESSAGE = "In your environment variables, please enter the {0} name and value. Instructions are at coding-assistant.example/docs | Private API.";

	protected LLMBase(LLMStatsService statsService, ISettingsService settingsService)
	{
		_statsService = statsService;
		_settingsService = settingsService;
	}

	/// <summary>
	/// Gets API key from environment variables using settings-based key name
	/// </summary>
	/// <param name="keyName">The environment variable name from settings (e.g. "OpenaiAPIKeyEnum")</param>
	/// <returns>The actual API key value from environment variables</returns>
	/// <exception cref="TeldeLia.Models.LLMAPIKeyNotFound">Thrown when API key is not found in environment variables</exception>
	protected string GetApiKey(string keyName)
	{
		// Two lookups: the setting supplies the variable name, and the environment supplies the
		// key. An empty or whitespace-only value counts as missing.
		var apiKeyName = _settingsService.GetSetting<string>(keyName);
		var apiKey = Environment.GetEnvironmentVariable(apiKeyName);

		if (string.IsNullOrWhiteSpace(apiKey))
		{
			throw new TeldeLia.Models.LLMAPIKeyNotFound(string.Format(API_KEY_NOT_FOUND_MESSAGE, apiKeyName));
		}

		return apiKey;
	}

	/// <summary>
	/// Creates a CodeChange object with path redirection and folder creation.
	/// This helper method encapsulates the common pattern used in UseResult implementations.
	/// </summary>
	/// <param name="FileName">The file path to redirect</param>
	/// <param name="OldCode">Original code content</param>
	/// <param name="NewCode">New code content</param>
	/// <param name="Comments">Comments describing the change</param>
	/// <param name="codeChanges">Collection to add the change to</param>
	public void UseResult(string FileName, string OldCode, string NewCode, string Comments, IList<CodeChange> codeChanges)
	{
		// Normalize and redirect the file path
		var normalizedPath = FilePaths.NormalizePath(FileName);
		// The path is redirected before any file work, so a placeholder lands under the local root
		// rather than inside the .teldelia folder.
		var redirectedPath = RedirectFromCCFolder(normalizedPath);

		// If the OldCode is empty, make sure the folder containing the new file exists
		if (string.IsNullOrEmpty(OldCode))
		{
			// Empty OldCode marks a new file, so its folder and an empty file are created to give
			// the change a target. An existing file is not overwritten, and any I/O error is
			// swallowed so the change is still recorded.
			try
			{
				var directory = Path.GetDirectoryName(redirectedPath);
				if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}

				if (!System.IO.File.Exists(redirectedPath))
				{
					System.IO.File.WriteAllText(redirectedPath, string.Empty);
				}
			}
			catch (Exception)
			{
				// Suppress folder creation errors
			}
		}

		// Add the code change with the redirected path
		codeChanges.Add(new CodeChange(redirectedPath, OldCode, NewCode, Comments));
	}

	/// <summary>
	/// Checks if the given file path or folder path belongs to .teldelia and reroutes it to the settings.LocalRootPath folder if needed.
	/// Example:
	/// Input: @"C:\Projects\.teldelia\foo.md"
	/// Output: @"C:\Users\Username\AppData\Local\Packages\TeldeLia\LocalState\TeldeLia\foo.md" (if LocalRootPath is set)
	/// 
	/// Input: @"C:\Projects\TeldeLia\bar.md"
	/// Output: @"C:\Projects\TeldeLia\bar.md" (no redirection needed)
	/// </summary>
	/// <param name="path">The input path which may belong to .teldelia</param>
	/// <returns>The corrected path, ensuring proper routing</returns>
	public string RedirectFromCCFolder(string path)
	{
		// Normalize the input path
		var normalizedPath = FilePaths.NormalizePath(path);

		// Fetch local root path
		var localRootPath = _settingsService.GetSetting<string>("LocalRootPath");

		// Check if the path has a ".teldelia" folder or file of its own (not "my.teldelia.bak")
		var marker = Regex.Match(normalizedPath, @"(?<=^|[\\/])\.teldelia(?=[\\/]|$)", RegexOptions.IgnoreCase);
		// The lookarounds require .teldelia to be a whole path segment, matched ignoring case, and
		// only the first such segment counts. An empty LocalRootPath turns redirection off. With
		// root L, C:\Projects\.teldelia\docs\a.md becomes L\docs\a.md. When nothing follows the
		// segment, as in C:\Projects\.teldelia, the original file name is appended instead, giving
		// L\.teldelia.
		if (marker.Success && !string.IsNullOrEmpty(localRootPath))
		{
			// Find the position of ".teldelia"
			int startIndex = marker.Index;

			// Extract everything after ".teldelia"
			string relativePath = normalizedPath.Substring(startIndex + ".teldelia".Length).TrimStart('\\', '/');

			// If there's a sub-part, construct the new path
			return FilePaths.NormalizePath(!string.IsNullOrEmpty(relativePath)
				? Path.Combine(localRootPath, relativePath)
				: Path.Combine(localRootPath, Path.GetFileName(path))); // Use original file name
		}

		// Unmatched paths still come back normalized.
		return normalizedPath; // No redirection needed
	}
}
