using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using System.Runtime.InteropServices.WindowsRuntime;

using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;

using Microsoft.Extensions.Logging;

using TeldeLia.Services.Paths;

namespace TeldeLia.Services.File;
public static class Utils
{
    /// <summary>
    /// 
    /// Recursively copies the contents of one directory to another.
    /// 
    /// Usage example:
    /// Utils.CopyDirectory(@"C:\source", @"C:\destination", true); // true for recursive copy.
    /// 
    /// </summary>
    /// <param name="sourceDir"></param>
    /// <param name="destinationDir"></param>
    /// <param name="recursive"></param>
    /// <exception cref="DirectoryNotFoundException"></exception>
    public static void CopyDirectory(string sourceDir, string destinationDir, bool recursive)
    {
        // Get the subdirectories for the specified directory.
        DirectoryInfo dir = new DirectoryInfo(sourceDir);

        if (!dir.Exists)
        {
            throw new DirectoryNotFoundException("Source directory not found: " + dir.FullName);
        }

        // Subdirectories are listed before the destination is created, so copying a folder into
        // itself does not pick up the new copy.
        DirectoryInfo[] dirs = dir.GetDirectories();

        // If the destination directory doesn't exist, create it.       
        Directory.CreateDirectory(destinationDir);

        // Get the files in the directory and copy them to the new location.
        FileInfo[] files = dir.GetFiles();
        // FileInfo.CopyTo without overwrite throws if a file of the same name already exists in
        // the destination.
        foreach (FileInfo file in files)
        {
            string tempPath = Path.Combine(destinationDir, file.Name);
            file.CopyTo(tempPath);
        }

        // If copying subdirectories, copy them and their contents to new location.
        if (recursive)
        {
            foreach (DirectoryInfo subdir in dirs)
            {
                string tempPath = Path.Combine(destinationDir, subdir.Name);
                // Nested folders are always copied recursively once recursion is on.
                CopyDirectory(subdir.FullName, tempPath, true);
            }
        }
    }

    public static async Task<StorageFile> CreateFile(string path, CreationCollisionOption option)
    {
        StorageFolder folder = await FilePaths.GetStorageFolderFromFullPath(Path.GetDirectoryName(path));
        return await folder.CreateFileAsync(Path.GetFileName(path), option);
    }

    /// <summary>
    ///      Creates a file at the specified path if one doesn't exist, or opens the existing file.
    /// </summary>
    /// <param name="path">The full physical path to the file</param>
    /// <returns>The StorageFile object representing the created or opened file</returns>
    /// <exception cref="IOException">Thrown when the file cannot be created or opened</exception>
    public static async Task<StorageFile> CreateFileIfNeeded(string path)
    {
        try
        {
            // Get directory path and validate
            string dirPath = Path.GetDirectoryName(path);
            // A bare file name or a root path gives no directory, and the ArgumentException is
            // then wrapped in the IOException below.
            if (string.IsNullOrEmpty(dirPath))
            {
                throw new ArgumentException("Invalid file path - no directory specified", nameof(path));
            }

            // Create the directory if it doesn't exist
            Directory.CreateDirectory(dirPath);

            // Create the physical file if it doesn't exist
            if (!System.IO.File.Exists(path))
            {
                try
                {
                    using var fileStream = System.IO.File.Create(path);
                    // The file is created and closed immediately
                }
                catch (UnauthorizedAccessException)
                {
                    // The rethrown access error is also caught by the outer handler and wrapped in
                    // an IOException.
                    throw new UnauthorizedAccessException($"Access denied creating file {path}. Please check folder permissions.");
                }
            }
            
            // Get the directory as a StorageFolder
            StorageFolder folder = await StorageFolder.GetFolderFromPathAsync(dirPath);
            
            // Get the file
            string fileName = Path.GetFileName(path);
            // GetFileAsync opens the file that now exists; it is never replaced.
            return await folder.GetFileAsync(fileName);
        }
        catch (Exception ex)
        {
            // Wrap the exception to add additional context
            throw new IOException($"Failed to create file {path}", ex);
        }
    }

    /// <summary>
    /// The logger stays null until Initialize is called.
    /// </summary>
    private static ILogger _logger;

    /// <summary>
    /// Sets the logger used by the file utilities.
    /// </summary>
    /// <param name="logger"></param>
    public static void Initialize(ILogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Appends text with a datestamp to a log file, creating the file if needed.
    /// </summary>
    /// <param name="text">The text to log</param>
    /// <param name="path">The path where the log file should be created</param>
    /// <param name="dateNewLine">Whether the datestamp is followed by a new line instead of a space</param>
    public static async Task LogToFile(string text, string path, bool dateNewLine = true)
    {
        // add a date stamp to the log entry
        var logEntry = $"{DateTime.Now:MM-dd-yy HH:mm}{(dateNewLine ? "\n" : " ")}{text}\n";

        // Normalizing first makes the existence check and the folder lookup use the same
        // separators.
        path = path.NormalizePath();

        StorageFile logFile;

        // Check if the file already exists
        if (System.IO.File.Exists(path))
        {
            // File exists so load it
            logFile = await StorageFile.GetFileFromPathAsync(path);
        }
        else
        {
            // File doesn't exist yet so create it
            StorageFolder folder = await FilePaths.GetStorageFolderFromFullPath(Path.GetDirectoryName(path));

            // OpenIfExists covers a file created by another caller between the existence check and
            // this call.
            logFile = await folder.CreateFileAsync(Path.GetFileName(path), CreationCollisionOption.OpenIfExists);
        }

        // Append to the log file
        await FileIO.AppendTextAsync(logFile, logEntry);
    }

    public static bool ApplicationDataFileExists(this string path)
    {
        return System.IO.File.Exists(path.GetApplicationDataFileFullPath());
    }

    /// <summary>
    /// Attempts to detect the encoding of a file by checking BOM and analyzing content
    /// </summary>
    /// <param name="file">The file to analyze</param>
    /// <returns>The detected encoding</returns>
    public static async Task<Encoding> DetectFileEncoding(StorageFile file)
    {
        await using (var stream = await file.OpenStreamForReadAsync())
        {
            // Read BOM if present (first 4 bytes)
            byte[] bom = new byte[4];
            // Up to four bytes are read so the UTF-32 check below can see its whole mark; a file
            // shorter than that leaves bytesRead small, and each check tests bytesRead first so
            // stale zero bytes never match.
            int bytesRead = await stream.ReadAsync(bom, 0, 4);
            // Rewinding matters because the content check below reads the same stream from the
            // start.
            stream.Position = 0; // Reset position

            // Check for common BOMs
            if (bytesRead >= 3 && bom[0] == 0xEF && bom[1] == 0xBB && bom[2] == 0xBF)
            {
                return new UTF8Encoding(true); // UTF-8 with BOM
            }
            // UTF-32 LE also starts with FF FE; its mark goes on with two zero bytes.
            if (bytesRead >= 4 && bom[0] == 0xFF && bom[1] == 0xFE && bom[2] == 0x00 && bom[3] == 0x00)
            {
                return Encoding.UTF32; // UTF-32 LE
            }
            if (bytesRead >= 2 && bom[0] == 0xFF && bom[1] == 0xFE)
            {
                return Encoding.Unicode; // UTF-16 LE
            }
            if (bytesRead >= 2 && bom[0] == 0xFE && bom[1] == 0xFF)
            {
                return Encoding.BigEndianUnicode; // UTF-16 BE
            }
            if (bytesRead >= 4 && bom[0] == 0x00 && bom[1] == 0x00 && bom[2] == 0xFE && bom[3] == 0xFF)
            {
                return new UTF32Encoding(true, true); // UTF-32 BE
            }

            // No BOM found, try to detect encoding by reading content
            using (var reader = new StreamReader(stream, Encoding.UTF8, false))
            {
                char[] buffer = new char[1024];
                // With detectEncodingFromByteOrderMarks false the reader never switches encoding,
                // so CurrentEncoding stays UTF-8 here whatever the bytes hold.
                await reader.ReadAsync(buffer, 0, buffer.Length);
                
                // If the reader still uses UTF-8, assume UTF-8
                if (reader.CurrentEncoding.Equals(Encoding.UTF8))
                {
                    // A fresh UTF8Encoding(false) is returned so a later write adds no byte order
                    // mark; Encoding.UTF8 would emit one.
                    return new UTF8Encoding(false); // UTF-8 without BOM
                }
            }

            // Fall back to the default encoding
            return Encoding.Default;
        }
    }

    /// <summary>
    /// Writes text to a file using the specified encoding
    /// </summary>
    /// <param name="file">The file to write to</param>
    /// <param name="content">The text content to write</param>
    /// <param name="encoding">The encoding to use</param>
    public static async Task WriteTextWithEncodingAsync(StorageFile file, string content, Encoding encoding)
    {
        await using (var stream = await file.OpenStreamForWriteAsync())
        {
            // Clear the file before writing
            stream.SetLength(0);
            
            // leaveOpen is true so disposing the writer leaves the outer stream to its own using
            // block; -1 asks for the default buffer size.
            await using (var writer = new StreamWriter(stream, encoding, -1, true))
            {
                await writer.WriteAsync(content);
                await writer.FlushAsync();
            }
        }
    }

    private static readonly object _fileWatcherLock = new object();
    private static bool _isManualSaving = false;

    /// <summary>
    /// Gets a value indicating whether a manual save operation is in progress.
    /// Threadsafe.
    /// </summary>
    public static bool IsManualSaving
    {
        get
        {
            lock (_fileWatcherLock)
            {
                return _isManualSaving;
            }
        }
    }

    /// <summary>
    /// Save the Monaco code to the file located at path.
    /// Returns a Task<string> which resolves to either "success" or an error message.
    /// </summary>
    /// <param name="path">The path to the file to save</param>
    /// <param name="newCode">The new code to save</param>
    /// <param name="cancellationToken">Token to cancel the operation</param>
    public static async Task<string> SaveCodeToFile(string path, string newCode, CancellationToken cancellationToken = default)
    {
        // The flag is set before any file work so that code reading IsManualSaving while the file
        // changes on disk sees the save in progress.
        lock (_fileWatcherLock)
        {
            _isManualSaving = true;
        }

        try
        {
            // Ensure we are saving with an encoding in the file that corresponds with what it was detected as opening with.
            
            // Normalize path to ensure proper separators
            path = FilePaths.NormalizePath(path);
            
            // A missing file is created empty, so encoding detection on it finds no bytes and
            // gives UTF-8 without a mark.
            if(!System.IO.File.Exists(path))
            {
                // Create the physical file if it doesn't exist
                await CreateFile(path, CreationCollisionOption.ReplaceExisting);                
            }

            // Get StorageFile
            StorageFile storageFile = await StorageFile.GetFileFromPathAsync(path);

            // Check cancellation
            cancellationToken.ThrowIfCancellationRequested();
                                    
            // Detect file encoding
            Encoding encoding = await DetectFileEncoding(storageFile);

            // Write the code to the file using the detected encoding
            await WriteTextWithEncodingAsync(storageFile, newCode, encoding);

            // Failures propagate as exceptions; "success" is the only string this method returns
            // itself.
            return "success";
        }
        finally
        {
            // Clearing in finally resets the flag even when the save is cancelled or throws.
            lock (_fileWatcherLock)
            {
                _isManualSaving = false;
            }
        }
    }

    /// <summary>
    /// Asynchronously gets the file properties for the specified file path.
    /// </summary>
    /// <param name="fullPath">The full path to the file.</param>
    /// <returns>A Task that represents the asynchronous operation, containing the file's basic properties.</returns>
    public static async Task<BasicProperties> GetFileProperties(string fullPath)
    {
        return await (await StorageFile.GetFileFromPathAsync(fullPath)).GetBasicPropertiesAsync();
    }

    /// <summary>
    /// Gets the appropriate icon path for a given file based on its extension.
    /// </summary>
    /// <param name="fileName">The name of the file.</param>
    /// <returns>The path to the file's icon.</returns>
    public static string GetFileIcon(string fileName)
    {
        string extension = Path.GetExtension(fileName);
        // Path.GetExtension keeps the leading dot, so the icon table keys must include it; a name
        // with no extension gives an empty key and the default icon.
        string iconName = Models.TeldeLiaConfig.ExtensionIcons.TryGetValue(extension, out var icon)
                        ? $"file_type_{icon}.png"
                        : "default_file.png";

        return $"ms-appx:///Assets/Icons/Tree/{iconName}";
    }

    /// <summary>
    /// Gets the appropriate icon path for a directory.
    /// </summary>
    /// <returns>The path to the directory's icon.</returns>
    public static string GetFolderIcon()
    {
        // Return the default folder icon.
        return "ms-appx:///Assets/Icons/Tree/default_folder.png";
    }

    /// <summary>
    /// Formats a file size in bytes into a human-readable string.
    /// </summary>
    /// <param name="bytes">The file size in bytes.</param>
    /// <returns>A formatted string representing the file size.</returns>
    public static string FormatFileSize(long bytes)
    {
        double fileSizeInKB = bytes / 1024.0;
        // The size is rounded to whole kilobytes, so 1536 bytes shows as "2K" and anything under
        // 512 bytes as "0K".
        return $"{fileSizeInKB:0}K";
    }

    /// <summary>
    /// Compares two file system items for sorting (directories first, then alphabetically by path).
    /// </summary>
    /// <param name="isDirectory1">Whether the first item is a directory.</param>
    /// <param name="isDirectory2">Whether the second item is a directory.</param>
    /// <param name="fullPath1">The full path of the first item.</param>
    /// <param name="fullPath2">The full path of the second item.</param>
    /// <returns>An integer indicating the comparison result.</returns>
    public static int CompareFileSystemItems(bool isDirectory1, bool isDirectory2, string fullPath1, string fullPath2)
    {
        int typeComparison = isDirectory1.CompareTo(isDirectory2);
        if (typeComparison != 0)
        {
            // false sorts before true, so the sign is flipped to put directories ahead of files.
            return -typeComparison; // Directories first
        }

        // Items of the same kind are ordered by full path ignoring case, which groups entries in
        // the same folder.
        return StringComparer.OrdinalIgnoreCase.Compare(fullPath1, fullPath2);
    }

    /// <summary>
    /// Asynchronously reads the entire content of a file as a string.
    /// Text is read as UTF-8 unless a byte order mark says otherwise; known binary files are rejected.
    /// </summary>
    /// <param name="filePath">The full path to the file to read.</param>
    /// <returns>A Task that represents the asynchronous operation. The task result contains the file's contents as a string.</returns>
    /// <exception cref="FileNotFoundException">Thrown when the specified file cannot be found.</exception>
    /// <exception cref="UnauthorizedAccessException">Thrown when access to the file is denied.</exception>
    /// <exception cref="IOException">Thrown when an I/O error occurs while reading the file.</exception>
    /// <exception cref="InvalidOperationException">Thrown when the file is detected as binary.</exception>
    public static async Task<string> ReadFile(this string filePath)
    {
        // Get the storage file
        var folder = await FilePaths.GetStorageFolderFromFullPath(Path.GetDirectoryName(filePath));
        var file = await folder.GetFileAsync(Path.GetFileName(filePath));

        bool isBinary = false;
        await using (var stream = await file.OpenStreamForReadAsync())
        {
            // Read first few bytes to check for binary indicators
            byte[] buffer = new byte[8];
            // At least two bytes are needed to test a signature; an empty or one-byte file is
            // treated as text.
            if (await stream.ReadAsync(buffer, 0, buffer.Length) >= 2)
            {
                // Check for common binary file signatures
                isBinary = (buffer[0] == 0x4D && buffer[1] == 0x5A) || // MZ - Windows executable
                         (buffer[0] == 0x7F && buffer[1] == 0x45) || // ELF - Linux executable
                         (buffer[0] == 0x50 && buffer[1] == 0x4B) || // PK - ZIP archive
                         (buffer[0] == 0xFF && buffer[1] == 0xD8) || // JPEG
                         (buffer[0] == 0x89 && buffer[1] == 0x50); // PNG
            }

            // Reset stream position
            stream.Position = 0;

            if (isBinary)
            {
                throw new InvalidOperationException("Binary file detected");
            }

            // detectEncodingFromByteOrderMarks is true, so a UTF-16 or UTF-32 mark overrides the
            // UTF-8 default and is left out of the returned text.
            using (var reader = new StreamReader(stream, Encoding.UTF8, true))
            {
                return await reader.ReadToEndAsync();
            }
        }
    }

    #region ---- Code Files ----

    /// <summary>
    /// Creates an empty file, with its folder, unless the file already exists.
    /// </summary>
    public static async Task CreateNewFile(ILogger logger, string filePath)
    {
        logger.LogInformation("=== CreateNewFile - filePath:\n" + filePath);
        await CreateFileIfNeeded(filePath);
    }

    /// <summary>
    /// Retrieves the content of a file as a string and trims any leading or trailing whitespace.
    /// </summary>
    /// <param name="filePath">The path of the file whose content is to be read.</param>
    /// <returns>A string containing the content of the file, trimmed of leading and trailing whitespace. If the content cannot be accessed because it is being used by another process, an empty string is returned.</returns>
    public static async Task<string> GetFileContent(ILogger logger, string filePath)
    {
        if (String.IsNullOrEmpty(filePath))
        {
            // An empty path gives this message as content rather than an exception.
            return "No file path provided.\n";
        }

        logger.LogInformation("=== GetFileContent - filePath:\n" + filePath);

        if (!System.IO.File.Exists(filePath))
        {
            logger.LogInformation("=== GetFileContent - file does not exist:\n" + filePath);
            return string.Empty;
        }

        // A null result from a locked file is turned into an empty string, so callers cannot tell
        // a locked file from an empty one.
        return await ReadFileAndClean(filePath) ?? "";
    }

    /// <summary>
    /// Reads a file and cleans its content by trimming leading and trailing whitespace and removing any trailing "}" followed by whitespace and any null characters.
    /// </summary>
    /// <param name="filePath">The path of the file to be read and cleaned.</param>
    /// <returns>A string containing the cleaned content of the file. Returns null if the file is locked by another process or cannot be accessed.</returns>
    public static async Task<string> ReadFileAndClean(string filePath)
    {
        try
        {
            // Only IOException is caught; a binary file makes ReadFile throw
            // InvalidOperationException, which passes through to the caller.
            return DiffUtils.NormalizeCode(await ReadFile(filePath));
        }
        catch (IOException)
        {
            // The file is locked or cannot be accessed.
            return null;
        }
    }

    #endregion
}
