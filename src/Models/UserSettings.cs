using System;
using System.Collections.Generic;
using Serilog.Events;
using Windows.UI;

namespace TeldeLia.Models;

/// <summary>
/// As a record, equality compares every property. The extension set compares by reference, so two
/// instances holding equal extensions in separate sets are unequal.
/// </summary>
public record UserSettings
{
    // Settings visible to the user    
    public Color? BackgroundColor { get; set; } // Default to the app's background color
    public Color? UnchangedCodeColor { get; set; }
    public Color? InsertedCodeColor { get; set; }
    public Color? RemovedCodeColor { get; set; }
    public Color? MenuBarBackgroundColor { get; set; } // Default to the app's button color
    public Color? MenuBarForegroundColor { get; set; } // Default to the app's button text color
    public Color? ButtonBarBackgroundColor { get; set; } // Default to the app's button color
    public Color? ButtonBarForegroundColor { get; set; } // Default to the app's button text color
    public Color? StatusBarBackgroundColor { get; set; } // Default to the app's button color
    public Color? StatusBarForegroundColor { get; set; } // Default to the app's button text color
    public Color? MainWindowBackgroundColor { get; set; }
    public Color? MainWindowForegroundColor { get; set; }
    public Color? FileTreeBackgroundColor { get; set; }
    public Color? FileTreeForegroundColor { get; set; }
    public string ButtonIconColor { get; set; } // Hex color code for button icons
    public string Theme { get; set; } // "System", "Light", or "Dark"

    /// <summary>
    /// The case-insensitive comparer makes ".CS" and ".cs" a single entry. A set assigned through
    /// the setter keeps its own comparer, so this matching holds only if that set was built with
    /// one.
    /// </summary>
    public HashSet<string> TextFileExtensions { get; set; }
    = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

    public LLMModel SelectedLLMModel { get; set; }

    // Key names for the LLM API providers
    public string OpenAiKeyName { get; set; }
    public string OpenRouterKeyName { get; set; }
    public string AnthropicKeyName { get; set; }
    public string GroqKeyName { get; set; }

    public string LocalRootPath { get; set; }
    public string InputHistoryPath { get; set; }
    public string OutputHistoryPath { get; set; }
    public string StatHistoryPath { get; set; }
    public string CompileFilePath { get; set; }
    public string RunFilePath { get; set; }
    public string RulesFilePath { get; set; }
    public string PromptKickersFilePath { get; set; }

    public string Encoding { get; set; }
    public string EditorTheme { get; set; }
    public string DiffEditorTheme { get; set; }
    public string RequestEditorTheme { get; set; }
    public int TabSpaces { get; set; }
    public int FontSize { get; set; }
    /// <summary>
    /// Only this and the extension set start with a value. The other strings start null, numbers at
    /// zero, colours null and flags false.
    /// </summary>
    public string DiffEditorLayout { get; set; } = "Side-By-Side";
    public int IconSize { get; set; }
    public string SyntaxHighlightStyle { get; set; }
    public string CommentPrefix { get; set; }
    public double LLMTemperature { get; set; }
    public string Reserved { get; set; } // Response to reserve for the LLM's response
    public string RequestText { get; set; }
    public string IgnorePatterns { get; set; }
    public int TokenNotice { get; set; } // tokens count to get notified on high token usage
    public string SuggestMode { get; set; }
    public bool ShowNextStep { get; set; }

    // logger
    public bool LoggingErrors { get; set; } // if false, it'll use LogEventLevel.Verbose to log everything. if true, it'll only log LogEventLevel.Error

    public bool PlayToneOnFinish { get; set; }
    public int MaxNumberOfLLMCalls { get; set; }
    public string LastSnapshotName { get; set; }
    public string DefaultProjectPath { get; set; }
}
