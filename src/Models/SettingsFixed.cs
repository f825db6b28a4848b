namespace TeldeLia.Models
{
    /// <summary>
    /// Entries are only extensions, so a file whose name has no extension, such as Makefile, has no
    /// entry here, even though ".mak" and ".make" do.
    /// </summary>
    public class SettingsFixed
    {
        // Singleton instance
        private static readonly Lazy<SettingsFixed> _instance = new(() => new());

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode runs the factory once, even when the first accesses
        /// happen concurrently, so every caller shares one instance and one set. HashSet is not
        /// safe to change while other threads read it, so any additions have to stay clear of
        /// concurrent lookups.
        /// </summary>
        public static SettingsFixed Instance => _instance.Value;

        /// <summary>
        /// Lookups ignore case, so ".CS" matches ".cs". Every entry starts with a dot, so a lookup
        /// key needs that dot too, in the form Path.GetExtension returns. ".cshtml" is listed
        /// twice. HashSet.Add returns false for the repeat instead of throwing, so the set holds it
        /// once. Assigning a new set through the public setter replaces this comparer, so case is
        /// ignored only if the new set was built with such a comparer.
        /// </summary>
        public HashSet<string> TextFileExtensions { get; set; } = new(StringComparer.OrdinalIgnoreCase)
        {
            // Programming Languages
            ".cs",      // C#
            ".cpp",     // C++
            ".c",       // C
            ".h",       // C/C++ Header
            ".hpp",     // C++ Header
            ".java",    // Java
            ".py",      // Python
            ".js",      // JavaScript
            ".ts",      // TypeScript
            ".go",      // Go
            ".rs",      // Rust
            ".rb",      // Ruby
            ".swift",   // Swift
            ".kt",      // Kotlin
            ".scala",   // Scala
            ".m",       // Objective-C
            ".mm",      // Objective-C++
            ".f",       // Fortran
            ".f90",     // Fortran 90
            ".f95",     // Fortran 95
            ".for",     // Fortran
            ".php",     // PHP
            ".pl",      // Perl
            ".r",       // R
            ".dart",    // Dart/Flutter
            ".lua",     // Lua
            ".groovy",  // Groovy
            ".tcl",     // Tcl
            ".xaml",    // XAML (Extensible Application Markup Language)

            // Web Development
            ".html",    // HTML
            ".htm",     // HTML
            ".css",     // CSS
            ".scss",    // Sass
            ".sass",    // Sass
            ".less",    // Less CSS
            ".jsx",     // JavaScript XML
            ".tsx",     // TypeScript XML
            ".vue",     // Vue.js
            ".svelte",  // Svelte

            // Web Pages
            ".xhtml",   // Extensible HTML
            ".shtml",   // Server-side HTML
            ".dhtml",   // Dynamic HTML
            ".cshtml",  // C# Razor
            ".vbhtml",  // VB.NET Razor
            ".asp",     // Classic ASP
            ".php3",    // PHP 3
            ".php4",    // PHP 4
            ".php5",    // PHP 5
            ".phtml",   // PHP HTML

            // Structured Data & Markup
            ".json",    // JSON
            ".xml",     // XML
            ".yaml",    // YAML
            ".yml",     // YAML
            ".toml",    // TOML
            ".axaml",   // Avalonia XAML
            ".xamarin", // Xamarin
            ".axml",    // Xamarin/Android XML
            ".xslt",    // XSL Transformations
            ".xsl",     // XSL
            ".proto",   // Protocol Buffers
            ".avsc",    // Apache Avro
            ".thrift",  // Apache Thrift
            ".wsdl",    // Web Services Description Language
            ".xsd",     // XML Schema Definition
            ".dtd",     // Document Type Definition
            ".rdf",     // Resource Description Framework

            // Documentation & Markup
            ".txt",     // Plain Text
            ".md",      // Markdown
            ".rst",     // reStructuredText
            ".adoc",    // AsciiDoc
            ".tex",     // LaTeX
            ".wiki",    // Wiki
            ".dokuwiki",// DokuWiki
            ".mediawiki",// MediaWiki
            ".textile", // Textile
            ".creole",  // Creole
            ".pod",     // Plain Old Documentation
            ".man",     // Unix Manual Pages

            // Project Files
            ".csproj",     // C# Project
            ".sln",        // Visual Studio Solution
            ".proj",       // MSBuild Project
            ".targets",    // MSBuild Targets
            ".props",      // MSBuild Properties
            ".manifest",   // Application Manifest
            ".plist",      // Apple Property List
            ".pbxproj",    // Xcode Project
            ".vcxproj",    // Visual C++ Project
            ".vbproj",     // VB.NET Project
            ".fsproj",     // F# Project
            ".bzl",        // Bazel
            ".bazel",      // Bazel
            ".cmake",      // CMake
            ".mak",        // Makefile
            ".make",       // Makefile
            ".gradle",     // Gradle
            ".pom",        // Maven

            // Scripts
            ".sh",      // Unix Shell Script
            ".bat",     // Windows Batch
            ".ps1",     // PowerShell
            ".cmd",     // Windows Command
            ".bash",    // Bash Script
            ".zsh",     // Z Shell
            ".fish",    // Fish Shell
            ".ksh",     // Korn Shell
            ".csh",     // C Shell
            ".tcsh",    // TENEX C Shell
            ".nsh",     // NSIS Script
            ".command", // macOS Terminal Command

            // Config & Settings
            ".gitignore", // Git Ignore
            ".env",       // Environment Variables
            ".ini",       // Initialization
            ".cfg",       // Configuration
            ".conf",      // Configuration
            ".config",    // Configuration
            ".settings",  // Settings
            ".editorconfig", // Editor Config
            ".htaccess",  // Apache Config
            ".npmrc",     // NPM Config
            ".yarnrc",    // Yarn Config
            ".babelrc",   // Babel Config
            ".eslintrc",  // ESLint Config
            ".prettierrc",// Prettier Config
            ".dockerignore", // Docker Ignore
            
            // Query Languages
            ".sql",     // SQL
            ".graphql", // GraphQL
            ".gql",     // GraphQL
            ".hql",     // HiveQL
            ".cypher",  // Cypher
            ".sparql",  // SPARQL
            ".rql",     // Ruby Query Language
            ".mql",     // MongoDB Query Language
            ".dql",     // Doctrine Query Language
            
            // Template Languages
            ".cshtml",  // .NET Razor
            ".razor",   // .NET Razor
            ".aspx",    // ASP.NET
            ".jsp",     // Java Server Pages
            ".jspx",    // Java Server Pages
            ".tpl",     // Template
            ".tmpl",    // Template
            ".mustache",// Mustache
            ".handlebars",// Handlebars
            ".hbs",     // Handlebars
            ".ejs",     // Embedded JavaScript
            ".erb",     // Embedded Ruby
            ".haml",    // Haml
            ".liquid",  // Liquid
            ".jade",    // Jade
            ".pug",     // Pug
            
            // Data Files
            ".csv",     // Comma Separated Values
            
            // Logs & Misc
            ".log",         // Log File
            ".lock",        // Lock File
            ".patch",       // Patch File
            ".diff",        // Diff File
            ".properties",  // Properties File
            ".resx",        // Resource File
            ".strings",     // Localization Strings
            ".po",          // Portable Object (i18n)
            ".pot",         // Portable Object Template (i18n)
            ".msg",         // Message File
            ".desktop",     // Desktop Entry
            ".service",     // Service Unit
        };
    }
}
