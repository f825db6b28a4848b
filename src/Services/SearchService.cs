/*
 * Filters a tree of FileSystemItem nodes down to the ones that match. Matching is either by a
 * wildcard pattern on names, optionally widened by a Lucene content search, or by an explicit list
 * of FileItem paths. Each public entry point prepares its regex or hit list first, then hands it
 * to a recursive walker that rebuilds matching directories as new nodes holding only their
 * matching descendants. One FilterState per call is passed to every level, so its YieldedCount
 * caps the whole result rather than each folder.
 */
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using TeldeLia.Models;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Search.Spans;
using Lucene.Net.Store;
using Microsoft.Extensions.Logging;
using static TeldeLia.Services.TeldeLiaUtils;

namespace TeldeLia.Services;

public class SearchService
{
    readonly ILogger<SearchService> _logger;
    readonly IndexService _indexService;

    public SearchService(ILogger<SearchService> _logger, IndexService _indexService)
    {
        this._logger = _logger;
        this._indexService = _indexService;
    }

    /// <summary>
    /// Content hits are capped at 1000 paths no matter what limit is, while limit counts result
    /// nodes, both files and directories. The token is only checked during the tree walk, so the
    /// index search always runs to completion first.
    /// </summary>
    public async Task<IEnumerable<FileSystemItem>> FilterFileSystemItemsAsync(
        IEnumerable<FileSystemItem> items,
        string filter,
        bool searchInsideFiles,
        CancellationToken cancellationToken,
        int limit = 200)
    {
        var filteredItems = new List<FileSystemItem>();
        var state = new FilterState();
        // Stays empty when searchInsideFiles is false, so the walker's path lookup has nothing to
        // match.
        var foundedFilePaths = new List<string>();

        // SearchInsideFiles call
        if (searchInsideFiles)
        {
            foundedFilePaths = this.SearchInsideFiles(filter, 1000);
        }

        var regEx = CreateWildcardRegex(filter);
        await FilterFileSystemItemsInternalAsync(items, regEx, searchInsideFiles, cancellationToken, foundedFilePaths, limit, state, filteredItems);
        return filteredItems;
    }

    /// <summary>
    /// Returns distinct stored "path" values of documents whose "content" field matches. A null or
    /// empty filter returns an empty list without opening the index. Any failure, such as an index
    /// that cannot be opened, is logged and also yields an empty list.
    /// </summary>
    public List<string> SearchInsideFiles(string filter, int limit = 1000)
    {
        if (string.IsNullOrEmpty(filter))
        {
            return [];
        }

        try
        {
            using var reader = DirectoryReader.Open(_indexService.IndexDirectory);
            var searcher = new IndexSearcher(reader);

            // Wildcard and span term queries bypass the analyzer, so the pattern's case is
            // compared directly with indexed terms; lowering it here is the only normalization
            // applied.
            var lowerFilter = filter.ToLowerInvariant();

            // Create a query with wildcards to support both word and substring matching
            var query = filter.Contains(' ')
                ? this.BuildMultiWordQuery(lowerFilter.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                : this.BuildSingleWordQuery(lowerFilter);

            // limit caps scored hits, not files, so several hits sharing one path collapse under
            // Distinct and fewer than limit paths can come back.
            var hits = searcher.Search(query, limit);
            return hits.ScoreDocs
                            .Select(h => searcher.Doc(h.Doc).Get("path"))
                            .Distinct()
                            .ToList();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error filtering files: {Filter}", filter);
            return [];
        }
    }

    /// <summary>
    /// For "open dialog butt" this builds *open, dialog, butt*: the first word may be the tail of a
    /// token, the last may be its start, and middle words must be whole tokens. With a single word,
    /// for example from a filter with a trailing space, the i == 0 branch wins and only the leading
    /// wildcard is used.
    /// </summary>
    Query BuildMultiWordQuery(string[] words)
    {
        var spanQueries = new List<SpanQuery>();

        for (var i = 0; i < words.Length; i++)
        {
            if (i == 0)
            {
                // First word: match with leading wildcard (e.g., *dialog)
                spanQueries.Add(CreateWildcardSpanQuery("*" + words[i]));
            }
            else if (i == words.Length - 1)
            {
                // Last word: match with trailing wildcard (e.g., butt*)
                spanQueries.Add(CreateWildcardSpanQuery(words[i] + "*"));
            }
            else
            {
                // Middle words: exact term match
                spanQueries.Add(new SpanTermQuery(new Term("content", words[i])));
            }
        }

        // Words must appear in sequence (slop=0) and in the same order
        return new SpanNearQuery([.. spanQueries], 0, true);
    }

    /// <summary>
    /// A WildcardQuery cannot sit inside a SpanNearQuery directly, so the wrapper rewrites it into
    /// span clauses over the terms it expands to.
    /// </summary>
    SpanQuery CreateWildcardSpanQuery(string pattern)
    {
        return new SpanMultiTermQueryWrapper<WildcardQuery>(
            new WildcardQuery(new Term("content", pattern))
        );
    }

    /// <summary>
    /// Wraps the whole filter in wildcards, so "dia" matches any single indexed term containing it,
    /// such as "dialog".
    /// </summary>
    Query BuildSingleWordQuery(string filter)
    {
        return new WildcardQuery(new Term("content", "*" + filter + "*"));
    }

    /// <summary>
    /// Runs a separate single-word content search for each whitespace-separated word and unions the
    /// results, so a file matching any one word is returned. Each word opens its own reader and is
    /// capped at 1000 hits. A null symbol throws inside the try, which returns an empty list.
    /// </summary>
    public List<string> SearchSymbol(string symbol)
    {
        try
        {
            _logger.LogDebug("Searching for symbol: " + symbol);
            var files = new List<string>();

            // Split the symbol by any space, newline or other whitespace character
            var words = symbol.Split(new[] { ' ', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            if (words.Length != 0)
            {
                foreach (var word in words)
                {
                    files.AddRange(this.SearchInsideFiles(word));
                }
            }

            var result = files.Distinct().ToList();
            _logger.LogDebug($"Final result: {result.Count} unique files");
            return result;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error searching symbol " + symbol + ": " + ex.Message);
            return new List<string>();
        }
    }

    /// <summary>
    /// Walks the tree depth-first, adding matching files and copies of directories that match by
    /// name or contain a match. Because state is shared with every recursive call, the check at the
    /// top of each iteration stops the whole walk. A directory is added after its children are
    /// walked, so if the limit is reached inside it, the directory is still added and YieldedCount
    /// can end above limit.
    /// </summary>
    async Task FilterFileSystemItemsInternalAsync(
        IEnumerable<FileSystemItem> items,
        Regex filterRegEx,
        bool searchInsideFiles,
        CancellationToken cancellationToken,
        List<string> foundedFilePaths, // SearchInsideFiles call
        int limit,
        FilterState state,
        List<FileSystemItem> result)
    {
        foreach (var item in items)
        {
            if (cancellationToken.IsCancellationRequested || state.YieldedCount >= limit)
                return;

            if (item.IsDirectory)
            {
                var childrenResult = new List<FileSystemItem>();
                await FilterFileSystemItemsInternalAsync(item.Children, filterRegEx, searchInsideFiles, cancellationToken, foundedFilePaths, limit, state, childrenResult);

                bool nameMatches = filterRegEx.IsMatch(item.Name);
                bool hasMatchingChildren = childrenResult.Any();

                if (nameMatches || hasMatchingChildren)
                {
                    // A new node is built so the source tree keeps its full Children, while the
                    // copy holds only the filtered ones. A directory matched only by name
                    // therefore gets no children, and a null IsSelected becomes false.
                    var dirItem = new FileSystemItem(item.ParentItem, item.Name, item.FullPath, item.IsDirectory, true, item.IsSelected ?? false);
                    foreach (var child in childrenResult)
                    {
                        dirItem.Children.Add(child);
                    }

                    result.Add(dirItem);
                    state.YieldedCount++;
                }
            }
            else
            {
                bool matches = filterRegEx.IsMatch(item.Name);

                // SearchInsideFiles call
                if (searchInsideFiles && !matches && foundedFilePaths != null)
                {
                    // Exact string comparison, so a file counts only if its FullPath equals the
                    // indexed path value character for character.
                    matches = foundedFilePaths.Any(ffp => item.FullPath == ffp);
                }

                if (matches)
                {
                    result.Add(item);
                    state.YieldedCount++;
                }
            }
        }
    }

    /// <summary>
    /// Keeps files whose FullPath appears in filter, plus directories holding at least one of them;
    /// directory names are not matched. The walk runs on a thread-pool thread and cannot be
    /// cancelled.
    /// </summary>
    public async Task<IEnumerable<FileSystemItem>> FilterFileSystemItemsAsync(IEnumerable<FileSystemItem> items, List<FileItem> filter, int limit = 200)
    {
        var state = new FilterState(); // Stato condiviso

        return await Task.Run(async () =>
        {
            var result = new List<FileSystemItem>();
            await FilterFileSystemItemsInternalAsync(items, filter, limit, state, result);
            return result.AsEnumerable();
        });
    }

    /// <summary>
    /// The limit is checked right after each add, so the walk returns as soon as YieldedCount
    /// reaches limit. Parents that kept children still add their copy on the way back up.
    /// </summary>
    async static Task FilterFileSystemItemsInternalAsync(IEnumerable<FileSystemItem> items,
                                                         List<FileItem> filter,
                                                         int limit,
                                                         FilterState state,
                                                         List<FileSystemItem> result)
    {
        foreach (var item in items)
        {
            if (!item.IsDirectory)
            {
                if (!filter.Any(f => f.FullPath == item.FullPath))
                {
                    continue;
                }

                result.Add(item);
                state.YieldedCount++;

                if (state.YieldedCount >= limit)
                    return;
            }
            else if (item.IsDirectory)
            {
                var filteredChildren = new List<FileSystemItem>();
                await FilterFileSystemItemsInternalAsync(item.Children,
                                                         filter,
                                                         limit,
                                                         state,
                                                         filteredChildren)
                                    .ConfigureAwait(false);

                if (filteredChildren.Any())
                {
                    var dirItem = new FileSystemItem(item.ParentItem, item.Name, item.FullPath, item.IsDirectory, true, item.IsSelected ?? false);
                    foreach (var child in filteredChildren)
                    {
                        dirItem.Children.Add(child);
                    }

                    result.Add(dirItem);
                    state.YieldedCount++;

                    if (state.YieldedCount >= limit)
                        return;
                }
            }
        }
    }
}
