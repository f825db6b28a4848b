using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using System.IO;
using TeldeLia.Services.Paths;
using TeldeLia.Models;

namespace TeldeLia.Services
{
    public class CodeChangeService
    {
        private readonly ILogger<CodeChangeService> _logger;

        public CodeChangeService(ILogger<CodeChangeService> logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Processes a code change and returns a response with the result
        /// </summary>
        /// <param name="change">The code change to process</param>
        /// <param name="processedCode">The current file content</param>
        /// <returns>A response with the result of the code change</returns>
        public CodeChangeResponse ProcessCodeChange(CodeChange change, string processedCode, bool testOldNotFound = false)
        {
            try
            {
                // The null-conditional lets the log line run before the null check that follows.
                _logger.LogInformation("Processing code change for file: {FileName}", change?.FileName);

                if (change == null)
                    return new CodeChangeResponse(processedCode, CodeChangeResult.Error, "Code change is null");

                if (String.IsNullOrEmpty(change.FileName))
                    return new CodeChangeResponse(processedCode, CodeChangeResult.Error, "File name is missing");

                // Normalize the code strings to ensure consistent line endings
                var processedOldCode = DiffUtils.NormalizeCode(change.OldCode);
                var processedNewCode = DiffUtils.NormalizeCode(change.NewCode);
                // All three inputs go through the same normalization so that line comparisons and
                // splitting below see consistent line endings.
                processedCode = DiffUtils.NormalizeCode(processedCode);

                _logger.LogDebug($"Normalized old code length: {processedOldCode?.Length ?? 0}");
                _logger.LogDebug($"Normalized new code length: {processedNewCode?.Length ?? 0}");

                // Replace the code segment
                var (result, replaceResult, message) = 
                    ReplaceCodeSnippet(processedCode, processedOldCode, processedNewCode, change.FileName, testOldNotFound);

                var response = new CodeChangeResponse(result, replaceResult, message);
                // The result is stored on the change object as well as returned, including for
                // failed matches.
                change.SetProcessResult(response);

                _logger.LogInformation($"Code change processed with result: {replaceResult}");
                return response;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error processing code change");
                // processedCode may already be normalized at this point, so the returned content
                // can differ in line endings from what was passed in.
                return new CodeChangeResponse(processedCode, CodeChangeResult.Error, $"Failed to process code change: {ex.Message}");
            }
        }


        /// <summary>
        /// This method takes a file and replaces a snippet of code with new code
        /// </summary>
        /// <param name="fileCodeStr">The original file content in string format</param>
        /// <param name="oldCodeStr">The code string to be replaced</param>
        /// <param name="newCodeStr">The new code string to replace with</param>
        /// <param name="filePath">The path of the file being modified</param>
        public (string updatedFileString, CodeChangeResult replaceResult, string message) ReplaceCodeSnippet(
            string fileCodeStr, 
            string oldCodeStr, 
            string newCodeStr, 
            string filePath,
            bool testOldNotFound = false)
        {
            try
            {
                _logger.LogInformation("\n===================== start ReplaceCodeSnippet =====================");

                if (testOldNotFound)
                {
                    _logger.LogWarning("TestOldNotFound is true, simulating old code not found for testing purposes.");

                    // The test path returns the file untouched with the OCNF result and skips all
                    // matching.
                    return (result: fileCodeStr, replaceResult: CodeChangeResult.OCNF, message: "Test OCNF");
                }

                // Identical old and new code returns the file unchanged.
                if (oldCodeStr == newCodeStr)
                {
                    return (result: fileCodeStr, replaceResult: CodeChangeResult.NoChange, message: "LLM made no change to the current file.\n\n");
                }

                // Split code into lines for easier modification
                var newLines = DiffUtils.SplitCode(newCodeStr);
                var oldLines = DiffUtils.SplitCode(oldCodeStr);
                var fileLines = DiffUtils.SplitCode(fileCodeStr);

                // This is a new file creation case (file exists but is empty, and old code is empty)
                if (string.IsNullOrWhiteSpace(oldCodeStr) && !string.IsNullOrWhiteSpace(newCodeStr) && string.IsNullOrWhiteSpace(fileCodeStr))
                {
                    _logger.LogInformation("Creating new file: {0}", filePath);

                    // Ensure directory exists
                    try
                    {
                        var directory = System.IO.Path.GetDirectoryName(filePath);
                        if (!string.IsNullOrEmpty(directory) && !System.IO.Directory.Exists(directory))
                        {
                            System.IO.Directory.CreateDirectory(directory);
                            _logger.LogInformation("Created directory: {0}", directory);
                        }

                        return (
                            result: newCodeStr, 
                            replaceResult: CodeChangeResult.NewFile, 
                            message: "New file created");
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "Error creating directory for new file: {0}", filePath);
                        return (
                            result: string.Empty, 
                            replaceResult: CodeChangeResult.Error, 
                            message: $"Error creating new file: {ex.Message}");
                    }
                }

                var (index, consecutiveMatches, maxContiguousLines) = FindOldCodeInFile(fileLines, oldLines);
                
                // When index is -1 the search is not an error but a miss; it is sorted into a
                // wrong-file case or a partial-match case below.
                bool applyChanges = index != -1;

                // Zero matched lines anywhere suggests the snippet belongs to a different file, so
                // no detailed message is built.
                if (index == -1 && consecutiveMatches == 0 && maxContiguousLines == 0)
                {
                    return (
                        result: fileCodeStr, 
                        replaceResult: CodeChangeResult.OCNF_IncorrectFile, 
                        message: string.Empty);
                }

                // Not found - construct message and exit
                if (!applyChanges)
                {
                    var (message, replaceResult) = SetupMessages(oldCodeStr, newCodeStr, fileCodeStr, filePath, maxContiguousLines);
                    return (
                        result: fileCodeStr, 
                        replaceResult: replaceResult, 
                        message: message);
                }

                _logger.LogInformation($"Found old code block in file starting at index: {index}, matched lines: {consecutiveMatches}");

                // Replace code with careful logging
                newLines = HandleIndentation(fileLines, oldLines, newLines, index);

                // Replace lines and create the updated content
                fileLines = fileLines.Take(index)
                    .Concat(newLines)
                    .Concat(fileLines.Skip(index + consecutiveMatches))
                    .ToList();

                // Clean up null/empty lines at beginning/end and preserve formatting
                var trimmedLines = DiffUtils.RemoveBeginningAndEndingNullLines(fileLines);

                // The file is rejoined with the platform newline, not the normalized one, so line
                // endings in the output follow the current OS.
                return (
                    result: string.Join(Environment.NewLine, trimmedLines), 
                    replaceResult: CodeChangeResult.Success, 
                    message: "Changes applied successfully");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error processing code substitution for {FilePath}", filePath);
                return (
                    result: fileCodeStr, 
                    replaceResult: CodeChangeResult.Error, 
                    message: $"Error processing code substitution: {ex.Message}\n");
            }
        }

        /// <summary>
        /// This method sets up messages for code matching results
        /// </summary>
        /// <param name="oldCodeStr">The old code string to match</param>
        /// <param name="newCodeStr">The new code string to replace with</param>
        /// <param name="fileDataStr">The file content string</param>
        /// <param name="filePath">The path of the file being modified</param>
        /// <returns>A tuple containing the message and the replacement result</returns>
        private (string, CodeChangeResult) SetupMessages(string oldCodeStr, string newCodeStr, string fileDataStr, string filePath, int maxContiguousLines = 0)
        {
            _logger.LogInformation("================ Code Match Analysis ===================");

            // The path is checked on disk here only to choose the wording of the message and the
            // result kind. The matching above never used it.
            bool fileFound = !string.IsNullOrWhiteSpace(filePath) && System.IO.File.Exists(filePath);
            bool incompletePath = FilePaths.IsLikelyIncompletePath(filePath);

            var message = "";
            // Build a detailed status message
            if (string.IsNullOrWhiteSpace(filePath))
            {
                message += "No file path provided by LLM.";
            }
            else
            {
                message += $"File: {filePath}";

                if (incompletePath)
                    message += " appears to be incomplete";
                else
                    message += (fileFound) ? "" : " File not found";
            }

            // This sentence is added only when the file exists, so a missing file is reported by
            // the path text alone.
            message += (fileFound) ? "\nOld code snippet not found in file. " : "";

            if (string.IsNullOrWhiteSpace(oldCodeStr))
            {
                message += "LLM did not specify a location.";
            }
            else
            {
                if (!incompletePath)
                {
                    message += "LLM may be showing code incorrectly.\n";
                }
            }

            // Break down code into lines for more detailed comparison
            var oldLines = DiffUtils.SplitCode(oldCodeStr);
            var fileLines = DiffUtils.SplitCode(fileDataStr);

            // Check if individual lines are present
            var lineStatuses = new List<(bool isPresent, string line)>();
            // Each old line is searched anywhere in the file, regardless of position. This is what
            // distinguishes a wrong order of lines from missing lines.
            foreach (var oldLine in oldLines)
            {
                bool isLinePresent = false;
                var normalizedOldLine = DiffUtils.SuperNormalize(oldLine);
                _logger.LogInformation("==========================");
                _logger.LogInformation($"old: {normalizedOldLine}");

                foreach (var fileLine in fileLines)
                {
                    var normalizedFileLine = DiffUtils.SuperNormalize(fileLine);
                    _logger.LogInformation($"file: {normalizedFileLine}");

                    if (normalizedFileLine == normalizedOldLine)
                    {
                        isLinePresent = true;
                        break;
                    }
                }

                lineStatuses.Add((isLinePresent, oldLine));
            }

            // Detailed line-by-line analysis
            var lineDetails = lineStatuses
                .Select(status => $"{(status.isPresent ? "MATCH: " : "MISS:  ")}{status.line}")
                .ToList();

            var detailedMessage = string.Join('\n', lineDetails);

            int totalLines = oldLines.Count;
            int missingLines = lineStatuses.Count(status => !status.isPresent);

            var replaceResult = CodeChangeResult.OCNF;
            if (fileFound)
            {
                // If we couldn't get anything that matches contiguously it might mean
                // that the LLM got the order of lines wrong - which is still a fail
                if (missingLines == 0)
                {
                    message += "\nAll lines were found - likely due to LLM getting order wrong.";
                    replaceResult = CodeChangeResult.OCNF_IncorectCodeOrder;
                }

                // Add detailed line matching information
                message += "\n\nLine status:\n" + detailedMessage;
                message += "\n\nYou may need to manually copy and paste the new code into your project or resubmit your request.";
            }

            message += "\n=============== Old Code ================\n";
            message += oldCodeStr;
            message += "\n=============== New Code ================\n";
            message += newCodeStr;

            return (message, replaceResult);
        }

        /// <summary>
        /// This method handles indentation for Python code to keep it valid
        /// </summary>
        /// <param name="fileLines">The original file lines</param>
        /// <param name="oldLines">The original old code lines</param>
        /// <param name="newLines">The new code lines</param>
        /// <param name="firstOldLineIndex">The index of the first old code line in the file</param>
        /// <returns>Properly indented new code lines</returns>
        private List<string> HandleIndentation(List<string> fileLines, List<string> oldLines, List<string> newLines, int firstOldLineIndex)
        {
            // Get the original indentation of the first line
            var originalLine = fileLines[firstOldLineIndex];
            var firstOldIndent = DiffUtils.LeadingSpaces(originalLine);

            // Calculate indentation adjustment if we have more than one line
            int indentAdjustment = 0;
            // The indent shift is measured from the second line of each block, because the first
            // line is aligned separately. For example, 8 spaces in the file against 4 in the new
            // code gives +4 for every later new line.
            if (oldLines.Count > 1 && newLines.Count > 1)
            {
                var originalSecondLine = DiffUtils.LeadingSpaces(fileLines[firstOldLineIndex + 1]);
                var newSecondLine = DiffUtils.LeadingSpaces(newLines[1]);
                indentAdjustment = originalSecondLine.Length - newSecondLine.Length;
            }
                
            // Case 1: Both are single lines - simple replacement
            if (oldLines.Count == 1 && newLines.Count == 1)
            {
                // A single line is re-indented to the original line's indent, dropping whatever
                // indent the new line had.
                return new List<string> { firstOldIndent + newLines[0].TrimStart() };
            }
                
            // Case 2: Old is a single line, new is multiple lines
            if (oldLines.Count == 1 && newLines.Count > 1)
            {
                var indentedLines = new List<string>();
                var baseIndent = DiffUtils.LeadingSpaces(fileLines[firstOldLineIndex]);
                    
                foreach (var line in newLines)
                {
                    // Get the indentation of the new line: the lines after the first carry their
                    // absolute indentation, while the first came trimmed
                    var relativeIndent = DiffUtils.LeadingSpaces(line);
                    // Apply base indent to the first line only
                    var indentedLine = (indentedLines.Count == 0 ? baseIndent : "") + relativeIndent + line.TrimStart();
                    indentedLines.Add(indentedLine);
                }

                return indentedLines;
            }
                
            // Case 3: Multiple lines replacing multiple lines
            if (newLines.Any())
            {
                // First line gets the original indentation
                return newLines.Select((line, index) =>
                {
                    if (index == 0)
                    {
                        return firstOldIndent + line.TrimStart();
                    }
                    else
                    {
                        // For subsequent lines, preserve their original relative indentation
                        var currentIndent = DiffUtils.LeadingSpaces(line);
                        // The adjusted indent is clamped at zero so a negative shift never
                        // produces a negative count for new string.
                        return new string(' ', System.Math.Max(0, currentIndent.Length + indentAdjustment)) + line.TrimStart();
                    }
                }).ToList();
            }
                
            return newLines;
        }

        /// <summary>
        /// This method attempts to find an exact match of oldLines in fileLines
        /// </summary>
        /// <param name="fileLines">List of file lines to search</param>
        /// <param name="oldLines">List of lines to find an exact match for</param>
        /// <returns>Tuple of (matchedStartIndex, numberOfMatchedLines, maxContiguousLines)</returns>
        private (int matchedStartIndex, int numberOfMatchedLines, int maxContiguousLines) FindOldCodeInFile(List<string> fileLines, List<string> oldLines)
        {
            int result = -1;
            int totalMatchedLines = 0;
            int maxContiguousMatchedLines = 0;

            // Search through the file to find a sequence that matches our old code
            int maxSearchIndex = fileLines.Count - oldLines.Count;
            for (int searchStartIndex = 0; searchStartIndex <= maxSearchIndex; searchStartIndex++)
            {
                bool isFullMatch = true;
                int oldCodeIndex = 0;
                int fileIndex = searchStartIndex;
                int potentialResult = searchStartIndex;
                int consecutiveMatchedLines = 0;

                while (oldCodeIndex < oldLines.Count && fileIndex < fileLines.Count)
                {
                    // Check for ellipsis handling
                    if (DiffUtils.IsEllipsisLine(oldLines[oldCodeIndex]) && !fileLines[fileIndex].Contains("..."))
                    {
                        // Skip ellipsis lines - they match anything
                        oldCodeIndex++;
                        continue;
                    }

                    // Check if the current lines match
                    if (DiffUtils.SuperNormalize(fileLines[fileIndex]) == DiffUtils.SuperNormalize(oldLines[oldCodeIndex]))
                    {
                        // If this is the first match, record the potential starting point
                        if (oldCodeIndex == 0)
                            potentialResult = fileIndex;

                        oldCodeIndex++;
                        fileIndex++;
                        consecutiveMatchedLines++;
                    }
                    // If this is the first line of old code and it doesn't match, move to next position
                    else if (oldCodeIndex == 0)
                    {
                        // Move to next start position
                        fileIndex++;
                    }
                    else
                    {
                        // Once we've started matching and don't get everything, it's not a full match
                        isFullMatch = false;
                        break;
                    }

                    // does the remainder of oldCode has enough time to match?
                    if (fileIndex > fileLines.Count - (oldLines.Count - oldCodeIndex))
                    {
                        isFullMatch = false;
                        break;
                    }
                }

                // See if this is the farthest we've matched lines
                maxContiguousMatchedLines = System.Math.Max(maxContiguousMatchedLines, consecutiveMatchedLines);

                // If we found a complete match
                if (isFullMatch && oldCodeIndex == oldLines.Count)
                {
                    result = potentialResult;
                    // This is the span of file lines consumed, not the number of old lines,
                    // because skipped ellipsis lines take no file line.
                    totalMatchedLines = fileIndex - potentialResult;
                    break;
                }
            }

            return (result, totalMatchedLines, maxContiguousMatchedLines);
        }
    }
}
