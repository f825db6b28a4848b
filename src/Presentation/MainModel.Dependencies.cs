/*
 * Scans a project's source files for third-party package references, records them in a manifest,
 * and later runs the package manager to install them. For JavaScript, HTML and .js/.ts/.jsx/.tsx
 * files are searched with regexes. Names are reduced to package roots, Node built-ins are dropped,
 * and missing entries are merged into package.json, which is read into nested dictionaries and
 * written back indented. For Python, import lines yield root module names, filtered through
 * STANDARD_LIBRARY_MODULES and IsInternalImport, and the sorted set replaces the requirements
 * file. Installation checks that package.json lists entries, verifies node (and yarn), runs
 * install under a progress timer, then reports the result and lists packages. Progress goes
 * through AppendWorkspacePlainText and failures through SetErrorText.
 */
using TeldeLia.Services.File;
using TeldeLia.Services;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive.Bindings;
using CSharpToJsonSchema;
using TeldeLia.Services.Interfaces;
using TeldeLia.Models;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI;
using System.Text.Json;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.UI;
using System;

namespace TeldeLia.Presentation;

public partial record MainModel
{
    /// <summary>
    /// Returns true only when at least one package was newly added to package.json. It returns
    /// false when no script files exist, when an existing package.json can't be read, when nothing
    /// was added, or on any unexpected exception. Scanning happens before package.json is opened,
    /// so a read failure there discards the whole scan.
    /// </summary>
    internal async Task<bool> DetectJavaScriptDependencies(string projectPath)
    {
        _logger.LogInformation("Starting JavaScript dependency detection");
        await AppendWorkspacePlainText("Detecting JavaScript dependencies...");

        try
        {
            // First, identify ignore patterns
            var ignorePatterns = _settingsService.GetSetting<string>("IgnorePatterns");
            // The same parsed patterns filter each of the four script scans below. The HTML scan
            // further down does not use them.
            var parsedIgnorePatterns = Helper.ParseIgnoreStrings(ignorePatterns);

            await AppendWorkspacePlainText("Scanning project for JavaScript files...");
            // Each extension gets its own recursive walk of the tree. An I/O error here, such as
            // an inaccessible folder, escapes to the outer catch and ends detection with false.
            var jsFiles = Directory.GetFiles(projectPath, "*.js", SearchOption.AllDirectories)
                .Where(file => !Helper.IsIgnored(file, parsedIgnorePatterns)).ToArray();

            // Also include TypeScript files
            var tsFiles = Directory.GetFiles(projectPath, "*.ts", SearchOption.AllDirectories)
                .Where(file => !Helper.IsIgnored(file, parsedIgnorePatterns)).ToArray();

            // Also include JSX/TSX files
            var jsxFiles = Directory.GetFiles(projectPath, "*.jsx", SearchOption.AllDirectories)
                .Where(file => !Helper.IsIgnored(file, parsedIgnorePatterns)).ToArray();

            var tsxFiles = Directory.GetFiles(projectPath, "*.tsx", SearchOption.AllDirectories)
                .Where(file => !Helper.IsIgnored(file, parsedIgnorePatterns)).ToArray();

            // Files are processed in the order .js, .ts, .jsx, .tsx, which is also the order the
            // progress count follows.
            var allJsFiles = jsFiles.Concat(tsFiles).Concat(jsxFiles).Concat(tsxFiles).ToArray();

            // This check comes before any HTML file is read, so a project with only HTML pages and
            // a moment.js script tag still returns false here.
            if (allJsFiles.Length == 0)
            {
                _logger.LogWarning("No JavaScript/TypeScript files found in the project");
                await AppendWorkspacePlainText("No JavaScript/TypeScript files found in the project. Cannot detect dependencies.");
                return false;
            }

            _logger.LogInformation($"Found {allJsFiles.Length} JavaScript/TypeScript files to analyze");
            await AppendWorkspacePlainText($"Found {allJsFiles.Length} JavaScript/TypeScript files to analyze.");

            // Store third-party packages found in the project
            var thirdPartyPackages = new HashSet<string>();

            // Javascript import regex - matches standard ES6 imports and requires
            var importRegex = new Regex(@"import\s+.*?from\s+['""]([^./][^'""]+)['""]", RegexOptions.Singleline | RegexOptions.Compiled);
            // The character class [^./] drops specifiers that start with "." or "/", so relative
            // and absolute file imports never reach AddPackageToSet. The name must also be at
            // least two characters long. Singleline lets a named import span several lines.
            var requireRegex = new Regex(@"require\s*\(\s*['""]([^./][^'""]+)['""]", RegexOptions.Compiled);
            // Catches import("pkg") calls, while requireRegex catches require("pkg"). Both use the
            // same first-character exclusion and two-character minimum as the static import
            // pattern.
            var dynamicImportRegex = new Regex(@"import\s*\(\s*['""]([^./][^'""]+)['""]", RegexOptions.Compiled);

            // Process counter for progress updates
            int processedFiles = 0;
            // Used only for the progress messages inside the loop.
            int totalFiles = allJsFiles.Length;

            // Look for special cases like moment.js that might be used without explicit imports
            var momentUsageRegex = new Regex(@"moment\s*\(|moment\.|window\.moment\.|new\s+moment", RegexOptions.Compiled);

            // Check HTML files for script tags
            var htmlFiles = Directory.GetFiles(projectPath, "*.html", SearchOption.AllDirectories);
            // Matches a script tag whose quoted src contains "moment" and ends in ".js". Only the
            // presence of a match matters; the captured source is never read.
            var cdnRegex = new Regex(@"<script[^>]*src=[""']([^""']*moment[^""']*)\.js[""']", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // First, check HTML files for script tags
            foreach (var htmlFile in htmlFiles)
            {
                try
                {
                    // A read failure is logged and that HTML file is skipped; the loop continues
                    // with the rest.
                    var content = await File.ReadAllTextAsync(htmlFile);

                    // Check for moment.js CDN
                    var cdnMatches = cdnRegex.Matches(content);
                    if (cdnMatches.Count > 0)
                    {
                        _logger.LogInformation($"Found moment.js CDN reference in {htmlFile}");
                        // The HashSet ignores repeated adds, so many files pointing at the same
                        // package give one entry.
                        thirdPartyPackages.Add("moment");
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, $"Error processing HTML file {htmlFile}");
                }
            }

            // Now process JavaScript files
            foreach (var file in allJsFiles)
            {
                try
                {
                    // The counter goes up before the read, so a file that fails still counts
                    // toward progress. With 12 files, messages appear after files 5, 10 and 12.
                    processedFiles++;
                    if (processedFiles % 5 == 0 || processedFiles == totalFiles)
                    {
                        await AppendWorkspacePlainText($"Analyzing imports... ({processedFiles}/{totalFiles} files processed)");
                    }

                    // Each file is read whole, and the three patterns below run over the same
                    // text.
                    var content = await File.ReadAllTextAsync(file);

                    // Check for moment.js usage
                    if (momentUsageRegex.IsMatch(content))
                    {
                        _logger.LogInformation($"Detected moment.js usage in {file}");
                        thirdPartyPackages.Add("moment");
                    }

                    // Find standard imports
                    var matches = importRegex.Matches(content);
                    foreach (Match match in matches)
                    {
                        // The guard keeps empty captures out, and Trim strips stray whitespace
                        // before the specifier is reduced.
                        if (match.Groups.Count > 1 && !string.IsNullOrEmpty(match.Groups[1].Value))
                        {
                            var package = match.Groups[1].Value.Trim();
                            // AddPackageToSet turns deep paths such as "lodash/fp" into "lodash"
                            // and drops Node built-ins, so only the package root reaches the set.
                            AddPackageToSet(package, thirdPartyPackages);
                        }
                    }

                    // Find require statements
                    matches = requireRegex.Matches(content);
                    foreach (Match match in matches)
                    {
                        if (match.Groups.Count > 1 && !string.IsNullOrEmpty(match.Groups[1].Value))
                        {
                            var package = match.Groups[1].Value.Trim();
                            AddPackageToSet(package, thirdPartyPackages);
                        }
                    }

                    // Find dynamic imports
                    matches = dynamicImportRegex.Matches(content);
                    foreach (Match match in matches)
                    {
                        if (match.Groups.Count > 1 && !string.IsNullOrEmpty(match.Groups[1].Value))
                        {
                            var package = match.Groups[1].Value.Trim();
                            AddPackageToSet(package, thirdPartyPackages);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are per file: the rest are still scanned, so packages imported only
                    // by an unreadable file are missed.
                    _logger.LogError(ex, $"Error processing file {file}");
                }
            }

            // Update package.json with the identified dependencies
            await AppendWorkspacePlainText("Creating/updating package.json...");
            // PACKAGE_JSON_PATH is joined to the project root. The same path is read, checked and
            // written below.
            var packageJsonPath = Path.Combine(projectPath, PACKAGE_JSON_PATH);
            JsonDocument? document = null;
            Dictionary<string, object> packageJson = new Dictionary<string, object>();

            // An existing file is the base that new entries are merged into. Otherwise a default
            // skeleton is built.
            if (File.Exists(packageJsonPath))
            {
                try
                {
                    var jsonContent = await File.ReadAllTextAsync(packageJsonPath);
                    document = JsonDocument.Parse(jsonContent);
                    // The whole tree becomes Dictionary, List and primitive values that can be
                    // edited and serialized again. Strings are copied out by GetString, so
                    // disposing the document on the next line leaves the dictionary intact.
                    packageJson = JsonElementToDictionary(document.RootElement);
                    document.Dispose();
                    _logger.LogInformation("Read existing package.json");

                    // Update the main file to use script.js if appropriate
                    if (packageJson.ContainsKey("main") && packageJson["main"].ToString() == "index.js")
                    {
                        // Check if script.js exists in the project
                        if (File.Exists(Path.Combine(projectPath, "script.js")))
                        {
                            _logger.LogInformation("Updating main entry point from index.js to script.js");
                            packageJson["main"] = "script.js";
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Error reading existing package.json");
                    // A package.json that cannot be parsed is left as it is, so the user's
                    // scripts and other fields are not overwritten by a default.
                    await SetErrorText("Error reading existing package.json: " + ex.Message);
                    return false;
                }
            }
            else
            {
                // The project name is the last segment of projectPath, and
                // CreateDefaultPackageJson normalises it.
                packageJson = CreateDefaultPackageJson(Path.GetFileName(projectPath));
                _logger.LogInformation("Creating new package.json");
            }

            // Ensure dependencies section exists
            if (!packageJson.ContainsKey("dependencies"))
            {
                // A package.json without the key gets an empty object, so the merge loop below
                // always has a target.
                packageJson["dependencies"] = new Dictionary<string, object>();
            }

            // The "as" cast gives null when the existing value is not a JSON object, for example
            // an array or a string. That value is then replaced by an empty object.
            var dependencies = packageJson["dependencies"] as Dictionary<string, object>;
            if (dependencies == null)
            {
                dependencies = new Dictionary<string, object>();
                packageJson["dependencies"] = dependencies;
            }

            // Add identified packages if they're not already there
            bool dependenciesChanged = false;
            // Packages with no entry in KnownPackageVersions get "^1.0.0".
            var knownVersions = TeldeLiaConfig.KnownPackageVersions;

            foreach (var package in thirdPartyPackages)
            {
                // Existing entries are never overwritten, so versions already in package.json are
                // kept; only missing names are added.
                if (!dependencies.ContainsKey(package))
                {
                    // Get the known version or default to ^1.0.0
                    string version = knownVersions.ContainsKey(package) ? knownVersions[package] : "^1.0.0";
                    dependencies[package] = version;
                    _logger.LogInformation($"Adding dependency: {package}@{version}");
                    dependenciesChanged = true;
                }
            }

            // Save the updated package.json if changes were made or file doesn't exist
            if (dependenciesChanged || !File.Exists(packageJsonPath))
            {
                var options = new JsonSerializerOptions { WriteIndented = true };
                // Serialization follows each value's runtime type: nested dictionaries become
                // objects, lists become arrays, and the ints and doubles from ConvertJsonElement
                // become numbers.
                var updatedJson = JsonSerializer.Serialize(packageJson, options);
                await File.WriteAllTextAsync(packageJsonPath, updatedJson);
                _logger.LogInformation($"Updated package.json with {dependencies.Count} dependencies");
            }
            else
            {
                _logger.LogInformation("No changes needed to package.json");
            }

            // Report results to user
            var resultBuilder = new StringBuilder();

            // The headline reflects whether package.json gained entries, not whether any packages
            // were found.
            if (dependenciesChanged)
            {
                resultBuilder.AppendLine("Dependencies have been updated in package.json.");
            }
            else
            {
                resultBuilder.AppendLine("No changes detected in dependencies.");
            }

            // Show detected packages
            if (thirdPartyPackages.Count > 0)
            {
                resultBuilder.AppendLine($"Found {thirdPartyPackages.Count} third-party packages:");
                // Sorting affects only the display; the set itself is unordered.
                foreach (var package in thirdPartyPackages.OrderBy(p => p))
                {
                    resultBuilder.AppendLine($"  • {package}");
                }

                resultBuilder.AppendLine();
                resultBuilder.AppendLine("Updated: package.json");
                resultBuilder.AppendLine();
                // Points the user back to the build command. Installing itself happens in
                // InstallJavaScriptDependencies.
                resultBuilder.AppendLine("To install these dependencies, use the build command again and select to install.");
            }
            else
            {
                resultBuilder.AppendLine("No third-party packages were detected in your JavaScript files.");
                resultBuilder.AppendLine("If you know your project requires external packages, please add them manually to:");
                // The full manifest path is shown so the user knows which file to edit by hand.
                resultBuilder.AppendLine(packageJsonPath);
            }

            await AppendWorkspacePlainText(resultBuilder.ToString());
            // Clears any tip left over from an earlier step.
            NextStepTip = "";
            // dependenciesChanged is set only when a package is added, so true means package.json
            // gained at least one new entry.
            return dependenciesChanged && thirdPartyPackages.Count > 0;
        }
        catch (Exception ex)
        {
            // The outer catch covers directory enumeration, manifest writing and any other failure
            // outside the per-file loops.
            _logger.LogError(ex, "Error detecting JavaScript dependencies");
            await SetErrorText("Error detecting dependencies: " + ex.Message);
            return false;
        }
    }

    // Helper method to add a package to the set, handling relative paths and built-in modules
    private void AddPackageToSet(string packagePath, HashSet<string> packages)
    {
        // Extract the package name from the import path
        // e.g., 'react/node_modules/...' -> 'react'
        var packageName = packagePath.Split('/')[0];

        // Handle scoped packages like '@angular/core'
        if (packageName.StartsWith('@') && packagePath.Contains('/'))
        {
            // Scoped names keep their first two segments. For "@angular/core/testing", packageName
            // is "@angular" (8 characters), the search starts at index 9, finds the slash at 13,
            // and gives "@angular/core". For "@angular/core" no later slash exists, so the whole
            // path is kept. Contains('/') guarantees the start index never passes the string
            // length.
            var slashIndex = packagePath.IndexOf('/', packageName.Length + 1);
            packageName = slashIndex >= 0 ? packagePath.Substring(0, slashIndex) : packagePath;
        }

        // Skip relative paths and core modules
        if (!packageName.StartsWith('.') && !IsNodeBuiltInModule(packageName))
        {
            // Names starting with "." are still skipped here, though the regex character class
            // already rejects them.
            packages.Add(packageName);
        }
    }

    // Helper method to check if the module is a Node.js built-in
    private bool IsNodeBuiltInModule(string moduleName)
    {
        // The set is rebuilt on every call. Names are compared case-sensitively, and only the bare
        // module name is checked, so "fs/promises" is reduced to "fs" before it gets here. Any
        // "node:" name is a built-in.
        var builtIns = new HashSet<string>
        {
            "assert", "buffer", "child_process", "cluster", "console", "constants", "crypto",
            "dgram", "dns", "domain", "events", "fs", "http", "https", "module", "net",
            "os", "path", "process", "punycode", "querystring", "readline", "repl",
            "stream", "string_decoder", "timers", "tls", "tty", "url", "util", "v8",
            "vm", "zlib", "async_hooks", "diagnostics_channel", "http2", "inspector",
            "perf_hooks", "sys", "trace_events", "wasi", "worker_threads"
        };

        // The "node:" prefix check is ordinal. The plain names must match exactly, for example
        // "Fs" is not treated as built-in.
        return moduleName.StartsWith("node:", StringComparison.Ordinal) || builtIns.Contains(moduleName);
    }

    // Helper method to create a default package.json structure
    private Dictionary<string, object> CreateDefaultPackageJson(string projectName)
    {
        // The default main is chosen by looking for script.js under the LocalRootPath setting, not
        // under projectPath.
        var localRootPath = _settingsService.GetSetting<string>("LocalRootPath");

        // Determine the entry point file to use as "main" in package.json
        string mainFile = "index.js";
        if (File.Exists(Path.Combine(localRootPath, "script.js")))
        {
            mainFile = "script.js";
        }
        _logger.LogInformation($"Creating package.json with main: {mainFile}");

        // The name is lowercased with spaces turned into hyphens, for example "My App" becomes
        // "my-app". dependencies starts empty so the caller's merge can fill it.
        return new Dictionary<string, object>
        {
            ["name"] = projectName.ToLowerInvariant().Replace(" ", "-"),
            ["version"] = "1.0.0",
            ["description"] = "",
            ["main"] = mainFile,
            ["scripts"] = new Dictionary<string, object>
            {
                ["test"] = "echo \"Error: no test specified\" && exit 1"
            },
            ["keywords"] = new string[] { },
            ["author"] = "",
            ["license"] = "ISC",
            ["dependencies"] = new Dictionary<string, object>()
        };
    }

    // Convert JsonElement to Dictionary for easier manipulation
    private Dictionary<string, object> JsonElementToDictionary(JsonElement element)
    {
        // Each call builds a fresh dictionary, and ConvertJsonElement calls back here for nested
        // objects.
        var result = new Dictionary<string, object>();

        // A root that is not an object, such as an array, gives an empty dictionary, so the caller
        // sees no keys at all.
        if (element.ValueKind != JsonValueKind.Object)
        {
            return result;
        }

        foreach (var property in element.EnumerateObject())
        {
            // Assigning by indexer means a repeated property name keeps only its last value
            // instead of throwing.
            result[property.Name] = ConvertJsonElement(property.Value);
        }

        return result;
    }

    // Convert JsonElement to appropriate .NET objects
    private object ConvertJsonElement(JsonElement element)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                // Recursing through JsonElementToDictionary gives nested objects the same
                // Dictionary<string, object> type that DetectJavaScriptDependencies casts
                // "dependencies" to.
                return JsonElementToDictionary(element);
            case JsonValueKind.Array:
                var list = new List<object>();
                foreach (var item in element.EnumerateArray())
                {
                    // Items are converted one by one, so arrays of objects or arrays hold nested
                    // dictionaries and lists.
                    list.Add(ConvertJsonElement(item));
                }
                return list;
            case JsonValueKind.String:
                return element.GetString();
            case JsonValueKind.Number:
                // Whole numbers in Int32 range come back as int, for example 42. Fractions or
                // larger values become double, for example 1.5.
                if (element.TryGetInt32(out int intValue))
                {
                    return intValue;
                }
                else
                {
                    return element.GetDouble();
                }
            case JsonValueKind.True:
                return true;
            case JsonValueKind.False:
                return false;
            case JsonValueKind.Null:
                return null;
            default:
                // Undefined and any other kind also become null, the same as JSON null.
                return null;
        }
    }

    // Backup method for Python dependency detection
    internal async Task<bool> DetectPythonDependencies(string projectPath)
    {
        // Returns true only when the detected package set differs from the existing requirements
        // file (or none existed) and at least one package was found.
        _logger.LogInformation("Starting Python dependency detection");

        await AppendWorkspacePlainText("Detecting Python dependencies...");

        try
        {
            // The workspace is cleared right after the first message, so the visible output starts
            // fresh with the heading repeated.
            await ClearWorkspace();
            await AppendWorkspacePlainText("Detecting Python dependencies...");

            // First, identify ignore patterns
            var ignorePatterns = _settingsService.GetSetting<string>("IgnorePatterns");
            var parsedIgnorePatterns = Helper.ParseIgnoreStrings(ignorePatterns);

            await AppendWorkspacePlainText("Scanning project for Python files...");
            // Only .py files are scanned, filtered by the same ignore patterns as the JavaScript
            // scan. pythonFiles is also passed to IsInternalImport so local modules can be
            // excluded.
            var pythonFiles = Directory.GetFiles(projectPath, "*.py", SearchOption.AllDirectories)
                .Where(file => !Helper.IsIgnored(file, parsedIgnorePatterns)).ToArray();

            // With no Python files, nothing is written and no requirements file is created.
            if (pythonFiles.Length == 0)
            {
                _logger.LogWarning("No Python files found in the project");
                await AppendWorkspacePlainText("No Python files found in the project. Cannot detect dependencies.");
                return false;
            }

            _logger.LogInformation($"Found {pythonFiles.Length} Python files to analyze");
            await AppendWorkspacePlainText($"Found {pythonFiles.Length} Python files to analyze.");

            // Store third-party packages found in the project
            var thirdPartyPackages = new HashSet<string>();

            // Python import regex - matches both "import x" and "from x import y" patterns
            var importRegex = new Regex(@"^\s*import\s+(([a-zA-Z0-9_]+)(?:\s*,\s*[a-zA-Z0-9_]+)*)", RegexOptions.Multiline);
            // Pulls each name out of the captured comma list. For "import numpy, pandas as pd",
            // the import pattern captures "numpy, pandas" and stops at " as", which gives "numpy"
            // and "pandas". For "import os.path", only "os" is captured, because a dot ends the
            // name.
            var importItemRegex = new Regex(@"([a-zA-Z0-9_]+)");
            // Dotted and relative module names are captured here, for example "google.cloud" or
            // "..utils". The filter below drops the relative ones.
            var fromImportRegex = new Regex(@"^\s*from\s+([a-zA-Z0-9_\.]+)\s+import", RegexOptions.Multiline);

            // Process counter for progress updates
            int processedFiles = 0;
            int totalFiles = pythonFiles.Length;

            foreach (var file in pythonFiles)
            {
                try
                {
                    processedFiles++;
                    // Progress updates follow the same every-fifth-file-plus-last rule as the
                    // JavaScript scan.
                    if (processedFiles % 5 == 0 || processedFiles == totalFiles)
                    {
                        await AppendWorkspacePlainText($"Analyzing imports... ({processedFiles}/{totalFiles} files processed)");
                    }

                    var content = await File.ReadAllTextAsync(file);

                    // Find import statements
                    var importMatches = importRegex.Matches(content);
                    foreach (Match match in importMatches)
                    {
                        if (match.Groups.Count > 1 && !string.IsNullOrEmpty(match.Groups[1].Value))
                        {
                            // Extract the imported modules
                            string importedModules = match.Groups[1].Value;

                            // Split comma-separated imports and process each
                            foreach (Match singleImport in importItemRegex.Matches(importedModules))
                            {
                                // Because the import pattern stops at a dot, names reaching this
                                // point have no dots, so the split below leaves them unchanged.
                                var package = singleImport.Groups[1].Value.Trim();

                                // Skip if package is a standard library module or an internal project file
                                if (!STANDARD_LIBRARY_MODULES.Contains(package) && !IsInternalImport(package, pythonFiles))
                                {
                                    // Remove any sub-packages (e.g., "os.path" -> "os")
                                    var rootPackage = package.Split('.')[0];
                                    thirdPartyPackages.Add(rootPackage);
                                }
                            }
                        }
                    }

                    // Find "from X import Y" statements
                    var fromImportMatches = fromImportRegex.Matches(content);
                    foreach (Match match in fromImportMatches)
                    {
                        // Group 1 always exists for this pattern, so only emptiness is checked.
                        if (!string.IsNullOrEmpty(match.Groups[1].Value))
                        {
                            var package = match.Groups[1].Value.Trim();

                            // Skip if it's a standard library module or an internal project file (a relative import is one)
                            if (!package.StartsWith('.') && !STANDARD_LIBRARY_MODULES.Contains(package.Split('.')[0]) && !IsInternalImport(package, pythonFiles))
                            {
                                // Remove any sub-packages (e.g., "os.path" -> "os")
                                var rootPackage = package.Split('.')[0];
                                thirdPartyPackages.Add(rootPackage);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, $"Error processing file {file}");
                }
            }

            // Create .teldelia directory if it doesn't exist
            var teldeLiaDir = Path.Combine(projectPath, ".teldelia");
            // The .teldelia folder under the project is created before the requirements file is
            // written.
            if (!Directory.Exists(teldeLiaDir))
            {
                Directory.CreateDirectory(teldeLiaDir);
            }

            // Update and save the requirements.txt file
            var requirementsPath = Path.Combine(projectPath, REQUIREMENTS_PATH);

            // Check if the file exists and if its contents would change
            bool fileChanged = true;

            // When no file exists, fileChanged stays true, so a first run counts as a change.
            if (File.Exists(requirementsPath))
            {
                // Read existing file into set of dependencies
                var existingLines = await File.ReadAllLinesAsync(requirementsPath);
                // Lines are compared as exact strings. A line like "requests==2.0", or a blank
                // line, differs from "requests", so the sets are unequal and fileChanged becomes
                // true.
                var existingSet = new HashSet<string>(existingLines);
                var newSet = new HashSet<string>(thirdPartyPackages);

                // Check if the sets are equal (same packages)
                fileChanged = !existingSet.SetEquals(newSet);

                if (!fileChanged)
                {
                    _logger.LogInformation("Requirements file exists and content is unchanged");
                }
            }

            // Write the file regardless - to ensure consistent sorting
            await File.WriteAllLinesAsync(requirementsPath, thirdPartyPackages.OrderBy(p => p));
            _logger.LogInformation($"Created requirements.txt with {thirdPartyPackages.Count} packages");

            // Report results to user
            var resultBuilder = new StringBuilder();

            if (!fileChanged)
            {
                resultBuilder.AppendLine("No changes detected in dependencies.");
            }
            else
            {
                resultBuilder.AppendLine("Dependencies have been updated.");
            }

            // Show detected packages
            if (thirdPartyPackages.Count > 0)
            {
                resultBuilder.AppendLine($"Found {thirdPartyPackages.Count} third-party packages:");
                foreach (var package in thirdPartyPackages.OrderBy(p => p))
                {
                    resultBuilder.AppendLine($"  • {package}");
                }

                resultBuilder.AppendLine();
                // The displayed location is fixed text and is not derived from REQUIREMENTS_PATH.
                resultBuilder.AppendLine("Updated: \\.teldelia\\requirements.txt");
                resultBuilder.AppendLine();
                resultBuilder.AppendLine("To install these dependencies, use the build command again and select to install.");
            }
            else
            {
                resultBuilder.AppendLine("No third-party packages were detected in your Python files.");
                resultBuilder.AppendLine("If you know your project requires external packages, please add them manually to:");
                resultBuilder.AppendLine(requirementsPath);
            }

            await AppendWorkspacePlainText(resultBuilder.ToString());
            // True only when the package set changed and is not empty. A first run that finds
            // packages therefore returns true.
            return fileChanged && thirdPartyPackages.Count > 0;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error detecting Python dependencies");
            await SetErrorText("Error detecting dependencies: " + ex.Message);
            return false;
        }
    }

    // Helper method to validate project path and check if it is valid
    private async Task<bool> ValidateJavaScriptProjectPath(string projectPath)
    {
        // A whitespace-only path passes this check and is caught by the Directory.Exists test
        // below.
        if (string.IsNullOrEmpty(projectPath))
        {
            _logger.LogError("Project path is null or empty");
            await SetErrorText("Invalid project path. Please open a valid project.");
            return false;
        }

        // Each failure sets the user-facing error text before returning false, so callers only
        // need to stop.
        if (!Directory.Exists(projectPath))
        {
            _logger.LogError($"Project directory does not exist: {projectPath}");
            await SetErrorText($"Project directory does not exist: {projectPath}");
            return false;
        }
        return true;
    }

    // Helper method to validate package.json file
    private async Task<bool> ValidatePackageJsonFile(string projectPath)
    {
        // Uses the same PACKAGE_JSON_PATH as detection, so it finds the file that detection
        // writes.
        var packageJsonPath = Path.Combine(projectPath, PACKAGE_JSON_PATH);
        _logger.LogInformation($"Looking for package.json file at: {packageJsonPath}");
        if (!File.Exists(packageJsonPath))
        {
            _logger.LogWarning($"package.json file not found at: {packageJsonPath}");
            await SetErrorText("package.json not found. Please run dependency detection first.");
            return false;
        }
        _logger.LogInformation($"Found package.json file at: {packageJsonPath}");
        return true;
    }

    // Helper method to run install command
    private async Task InstallJavaScriptDependencies(string projectPath, bool useNpm)
    {
        // The flow is: check package.json, require at least one dependency entry, check node,
        // check yarn if chosen, run install under a progress timer, then hand the result to
        // HandleJavaScriptInstallationResult. Each failed check returns early after reporting.
        _logger.LogInformation($"Starting JavaScript dependency installation");
        _logger.LogInformation($"Project path: '{projectPath}', Package manager: {(useNpm ? "npm" : "yarn")}");

        var packageJsonPath = Path.Combine(projectPath, PACKAGE_JSON_PATH);
        _logger.LogInformation($"Package.json path: '{packageJsonPath}'");

        // A missing manifest is reported as having no packages rather than as an error, and the
        // run tip is set.
        if (!File.Exists(packageJsonPath))
        {
            _logger.LogWarning($"package.json file not found at: {packageJsonPath}");
            await AppendWorkspacePlainText("No third-party packages were detected in your JavaScript files.");
            NextStepTip = "To run your app, select the appropriate file and click the RUN button. Also see https://docs.example/docs/#run.";
            return;
        }

        var packageJsonContent = await File.ReadAllTextAsync(packageJsonPath);
        try
        {
            // The using declaration disposes the document when the try block ends. Only the
            // presence check below needs it.
            using var packageJson = JsonDocument.Parse(packageJsonContent);
            // Install proceeds if either dependencies or devDependencies has at least one
            // property. For example, "dependencies": {} with no devDependencies leads to the "no
            // required packages" message and an early return.
            if (!(packageJson.RootElement.TryGetProperty("dependencies", out var dependencies) && dependencies.EnumerateObject().Any()) &&
                !(packageJson.RootElement.TryGetProperty("devDependencies", out var devDependencies) && devDependencies.EnumerateObject().Any()))
            {
                _logger.LogInformation("No required dependencies found in package.json");
                await AppendWorkspacePlainText("No required packages were detected in your JavaScript files.");
                NextStepTip = "To run your app, select the appropriate file and click the RUN button. Also see https://docs.example/docs/#run.";
                return;
            }
        }
        catch (JsonException jsonEx)
        {
            _logger.LogError(jsonEx, "Error parsing package.json");
            await SetErrorText("Invalid package.json format");
            return;
        }

        // Determine which package manager to use
        var packageManager = useNpm ? "npm" : "yarn";

        // Check if Node.js is installed
        var nodeCheckResult = await RunProcessAsync("node", "--version", projectPath, "Checking Node.js version");
        if (!nodeCheckResult.Success)
        {
            _logger.LogError("Node.js check failed");
            await SetErrorText("Node.js is not installed or not in PATH. Please install Node.js from https://nodejs.org/en/download to proceed.");
            return;
        }

        await AppendWorkspacePlainText("Installing JavaScript dependencies...");

        // Check if package manager is installed
        if (!useNpm)
        {
            var pmCheckResult = await RunProcessAsync(packageManager, "--version", projectPath, $"Checking {packageManager} version");
            if (!pmCheckResult.Success)
            {
                _logger.LogError($"{packageManager} check failed");
                await SetErrorText($"{packageManager} is not installed or not in PATH. Please install {packageManager} from https://yarnpkg.com/getting-started/install to proceed.");
                return;
            }
        }

        // Run install command
        await AppendWorkspacePlainText($"Running: {packageManager} install\nThis may take a few moments...");

        // Start progress timer for user feedback
        var progressTimer = CreateProgressTimer();

        try
        {
            progressTimer.Start();
            var installCommand = "install";

            _logger.LogInformation($"Installing dependencies with command: {packageManager} {installCommand}");

            // Runs the chosen manager's install in the project folder, so it reads the
            // package.json checked above.
            var installResult = await RunProcessAsync(packageManager, installCommand, projectPath, "Installing dependencies");

            // Stop the progress timer
            progressTimer.Stop();

            await HandleJavaScriptInstallationResult(installResult, packageManager, projectPath);
        }
        finally
        {
            progressTimer?.Dispose();
        }
    }

    // Helper method to handle installation result for JavaScript
    private async Task HandleJavaScriptInstallationResult(ProcessResult installResult, string packageManager, string projectPath)
    {
        // The Success flag chooses between the success path, which also lists packages, and the
        // failure path.
        if (installResult.Success)
        {
            await HandleSuccessfulJavaScriptInstallation(installResult, packageManager, projectPath);
        }
        else
        {
            await HandleFailedJavaScriptInstallation(installResult, packageManager);
        }
    }

    // Helper method to handle successful JavaScript installation
    private async Task HandleSuccessfulJavaScriptInstallation(ProcessResult installResult, string packageManager, string projectPath)
    {
        _logger.LogInformation("JavaScript dependencies installed successfully");
        // The install's full output is appended after the completion line.
        var successMessage = $"✓ INSTALLATION COMPLETE - All JavaScript dependencies installed: {installResult.Output}";
        await AppendWorkspacePlainText(successMessage);
        NextStepTip = "To run your app, select the appropriate file and click the RUN button. Also see https://docs.example/docs/#run.";

        // Get installed packages with version info
        var listCommand = (packageManager == "npm") ? "list --depth=0" : "list";
        var listResult = await RunProcessAsync(packageManager, listCommand, projectPath, "Listing installed packages");
        // A failed listing is not reported, since the install itself already succeeded.
        if (listResult.Success)
        {
            var packagesMessage = $"Installed Packages:\n{listResult.Output}";
            await AppendWorkspacePlainText(packagesMessage);
        }
    }
}
