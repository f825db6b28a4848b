using TeldeLia.Models;
using TeldeLia.Services.File;
using TeldeLia.Services.Interfaces;
using Lucene.Net.Analysis.Core;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Store;
using Lucene.Net.Search;
using Lucene.Net.Util;
using Microsoft.Extensions.Logging;

namespace TeldeLia.Services;

/// <summary>
/// Service responsible for indexing and searching file contents
/// </summary>
public class IndexService : IDisposable
{
    /// <summary>
    /// Logger instance for logging
    /// </summary>
    private readonly ILogger<IndexService> _logger;

    /// <summary>
    /// Settings service instance
    /// </summary>
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// Directory for storing the index
    /// </summary>
    private FSDirectory? _directory;

    /// <summary>
    /// The Lucene.NET version used for API compatibility
    /// </summary>
    const LuceneVersion AppLuceneVersion = LuceneVersion.LUCENE_48;

    /// <summary>
    /// Gets the FSDirectory used by the index service
    /// </summary>
    public FSDirectory? IndexDirectory => _directory;

    /// <summary>
    /// Writer for updating the index
    /// </summary>
    private IndexWriter? _writer;

    /// <summary>
    /// Object for locking index operations
    /// </summary>
    private readonly object _indexLock = new object();

    /// <summary>
    /// This is set only after a full build commits, and reset whenever the directory is re-created.
    /// </summary>
    private bool _initialIndexBuildComplete = false;

    /// <summary>
    /// Background task for content index building
    /// </summary>
    private Task? _indexBuildTask;

    /// <summary>
    /// Cancellation token source for content index building
    /// </summary>
    private CancellationTokenSource? _indexBuildCts;

    /// <summary>
    /// Initializes a new instance of the IndexService class
    /// </summary>
    /// <param name="logger">Logger instance for logging</param>
    /// <param name="settingsService">Settings service instance</param>
    public IndexService(ILogger<IndexService> logger, ISettingsService settingsService)
    {
        _logger = logger;
        _settingsService = settingsService;
    }

    /// <summary>
    /// Initializes the Lucene index directory and writer
    /// </summary>
    /// <param name="projectPath">Path to the project directory</param>
    public void InitializeLuceneDirectory(string projectPath)
    {
        lock (_indexLock)
        {
            // Dispose existing writer and directory
            _writer?.Dispose();
            // The old writer is disposed before its directory so that its lock and pending files
            // are released first.
            _directory?.Dispose();

            // Create new index directory in the temp folder
            var indexPath = Path.Combine(Path.GetTempPath(), $"lucene_index_{Guid.NewGuid()}");
            _directory = FSDirectory.Open(indexPath);

            // Reset index build flag
            _initialIndexBuildComplete = false;

            // Initialize index writer with Whitespace analyzer for content search
            _writer = new IndexWriter(
                _directory,
                new IndexWriterConfig(AppLuceneVersion,
                    new WhitespaceAnalyzer(AppLuceneVersion))
            );
        }
    }

    /// <summary>
    /// Cancels any existing index build tasks
    /// </summary>
    private void CancelExistingBuild()
    {
        if (_indexBuildTask != null && !_indexBuildTask.IsCompleted)
        {
            _logger.LogDebug("Cancelling previous index build...");
            _indexBuildCts?.Cancel();
            try
            {
                // Wait a bit for cancellation
                _indexBuildTask.Wait(1000);
            }
            catch (OperationCanceledException)
            {
                _logger.LogDebug("Previous build cancelled");
            }
        }
    }

    private List<FileSystemItem> CollectTextFiles(FileSystemItem root, HashSet<string> textFileExtensions)
    {
        var allFiles = new List<FileSystemItem>();

        void Traverse(FileSystemItem item)
        {
            foreach (var child in item.Children)
            {
                if (child.IsDirectory)
                {
                    Traverse(child);
                }
                else
                {
                    // Only index files with text extensions or no extension
                    if (textFileExtensions.Contains(Path.GetExtension(child.FullPath)) ||
                        Path.GetExtension(child.FullPath).Length == 0)
                    {
                        allFiles.Add(child);
                    }
                }
            }
        }

        Traverse(root);
        return allFiles;
    }

    /// <summary>
    /// Builds content index in background
    /// </summary>
    /// <param name="files">File system items whose first entry is the root</param>
    public async Task BuildContentIndex(List<FileSystemItem> files)
    {
        var sw = new System.Diagnostics.Stopwatch();
        sw.Start();

        try
        {
            // Cancel existing task if running
            CancelExistingBuild();


            // A new source is created for each build; the previous one is cancelled but not
            // disposed. The task keeps its own source, so a later build cannot replace it.
            var indexBuildCts = _indexBuildCts = new CancellationTokenSource();

            _indexBuildTask = Task.Run(async () =>
            {
                try
                {
                    // Only files[0] is used as the root; its children are walked recursively.
                    if (files.Count == 0)
                    {
                        _logger.LogDebug("No directory structure found");
                        return;
                    }

                    lock (_indexLock)
                    {
                        if (_writer == null)
                        {
                            _logger.LogError("No IndexWriter initialized!");
                            return;
                        }
                        _writer.DeleteAll();
                    }

                    var textFileExtensions = GetTextFileExtensions();
                    var allFiles = CollectTextFiles(files[0], textFileExtensions);

                    _logger.LogDebug($"Found {allFiles.Count} text files to index");

                    // Index files with concurrency control
                    await Task.WhenAll(allFiles.Select(file => AddFileToIndex(file.FullPath, indexBuildCts)));

                    lock (_indexLock)
                    {
                        // A single commit after every file is added makes the whole build visible
                        // at once; a cancelled build skips the commit.
                        _writer.Commit();
                    }
                    sw.Stop();
                    _logger.LogInformation($"Content index build complete. Indexed {allFiles.Count} files. Time: {sw.Elapsed}");
                    _initialIndexBuildComplete = true;
                }
                catch (OperationCanceledException)
                {
                    _logger.LogDebug("Content index build cancelled.");
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, $"Error building content index: {ex.Message}");
                }
            }, _indexBuildCts.Token);
        }
        catch (OperationCanceledException)
        {
            // Cancellation inside the task is handled there, so this catch covers only a throw
            // before the task starts.
            _logger.LogDebug("Debounce delay interrupted, skipping content index build.");
        }
    }

    /// <summary>
    /// Adds a file to the content search index
    /// </summary>
    /// <param name="filePath">Path to the file to index</param>
    /// <param name="indexBuildCts">Cancellation token source for index build</param>
    private async Task AddFileToIndex(string filePath, CancellationTokenSource? indexBuildCts = null)
    {
        if (indexBuildCts != null)
        {
            // This is checked once before the read; a file whose read has already started is still
            // added after cancellation.
            indexBuildCts.Token.ThrowIfCancellationRequested();
        }
        try
        {
            var content = await Utils.ReadFile(filePath);

            // An empty or unreadable file adds no document, so it cannot be found by path or
            // content.
            if (string.IsNullOrEmpty(content))
            {
                return;
            }

            var doc = new Document
            {
                new StringField("path", filePath, Field.Store.YES),
                new StringField("filename", Path.GetFileName(filePath), Field.Store.NO),
                new TextField("content", content.ToLowerInvariant(), Field.Store.NO)
            };

            lock (_indexLock)
            {
                _writer.AddDocument(doc);
            }
        }
        catch (OperationCanceledException)
        {
            // Task was cancelled
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Error processing {filePath}: {ex.Message}");
        }
    }

    /// <summary>
    /// Updates the index for a specific file
    /// </summary>
    /// <param name="filePath">File path to update in the index</param>
    /// <returns>True if update is successful</returns>
    public async Task<bool> UpdateFileIndex(string filePath)
    {
        try
        {
            lock (_indexLock)
            {
                if (_writer == null)
                {
                    _logger.LogError("No IndexWriter initialized!");
                    return false;
                }
            }

            // Check file extension
            if (GetTextFileExtensions().All(fileExt => !filePath.EndsWith(fileExt)))
            {
                return false;
            }

            // Delete file from index
            DeleteFileFromIndex(filePath);

            // Reindex file (content only)
            await AddFileToIndex(filePath);

            // Commit
            lock (_indexLock)
            {
                _writer.Commit();
            }

            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Error updating index for {filePath}: {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// Gets text file extensions
    /// </summary>
    /// <returns>Set of file extensions to consider as text files</returns>
    private HashSet<string> GetTextFileExtensions()
    {
        return SettingsFixed.Instance.TextFileExtensions;
    }

    /// <summary>
    /// Disposes resources used by the IndexService
    /// </summary>
    public void Dispose()
    {
        _writer?.Dispose();
        _directory?.Dispose();
    }

    /// <summary>
    /// Deletes a file from all indices
    /// </summary>
    /// <param name="filePath">Path of the file to delete</param>
    public void DeleteFileFromIndex(string filePath)
    {
        try
        {
            lock (_indexLock)
            {
                if (_writer == null)
                {
                    _logger.LogError("No IndexWriter initialized!");
                    return;
                }

                // The path must match the exact string used when indexing, with the same casing
                // and form, or nothing is deleted.
                _writer.DeleteDocuments(new Term("path", filePath));
                _writer.Commit();
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Error deleting index for {filePath}: {ex.Message}");
        }
    }
}
