/*
 * Two text heuristics feed file selection. ParseSuggestionResponse pulls bold, bulleted file names
 * out of a model reply. SetFileSuggestions resolves such names against a root folder and selects
 * the existing ones through SelectionService. ExtractFunctions scans source line by line:
 * IsFunctionDeclaration decides per extension whether a trimmed line starts a function, and
 * ExtractFunctionName picks the name by per-language string splitting. For brace languages a
 * running brace count marks where each body ends; every test is a substring or prefix check, not a
 * parse.
 */
using TeldeLia.Models;
using System.Diagnostics;

namespace TeldeLia.Services;

/// <summary>
/// Service for suggesting files to be added to the context window
/// </summary>
public class SuggestService
{
	private readonly SelectionService selectionService;

	/// <summary>
	/// Parse the response from the AI for file suggestions.
	/// Response format: 
	/// * **file_name1.ext**: I will add this file...
	/// * **file_name2.ext**: I will add this file...
	/// </summary>
	/// <param name="response"></param>
	/// <returns></returns>
	public IList<string> ParseSuggestionResponse(string response)
	{
		var fileNames = new List<string>();

		// Split the response by line breaks
		string[] lines = response.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

		// Trace for "* **src/a-b.cs**: adds config": the split on "*:" keeps "* **src/a-b.cs*",
		// and trimming stars and spaces gives src/a-b.cs before the slashes become the platform
		// separator. Lines not starting with * or holding fewer than two asterisks are ignored.
		// Hyphens without surrounding spaces stay in the name.
		foreach (var l in lines)
		{
			var line = l.Trim();

			// Check if the line starts with *
			if (line.StartsWith("*", StringComparison.Ordinal))
			{
				// Check if the line contains at least two *
				if (line.Count(c => c == '*') >= 2)
				{
					// Remove all the text after " - ", " – " or "*:" (a hyphen inside the path stays)
					var fileName = line.Split(new[] { " - ", " – ", "*:" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();

					// Remove the list bullet and all the * around the file name
					fileName = fileName.Trim('*', ' ');

					// Normalize the path
					fileName = fileName.Replace('\\', Path.DirectorySeparatorChar)
									   .Replace('/', Path.DirectorySeparatorChar);

					// Add the file name to the list
					fileNames.Add(fileName);
				}
			}
		}

		return fileNames;
	}

	/// <summary>
	/// Extract function names from source code
	/// Example: 
	/// checkIfFile
	/// DecodeBase64
	/// PathExists
	/// </summary>
	/// <param name="fileName"></param>
	/// <param name="sourceCode"></param>
	/// <returns></returns>
	public IList<string> ExtractFunctions(string fileName, string sourceCode)
	{
		List<string> functions = new List<string>();
		// Lower-cased so .CS and .cs pick the same rules; unknown extensions match no declaration
		// and yield an empty list.
		string extension = Path.GetExtension(fileName).ToLower();

		// Split the source code into lines for processing
		string[] lines = sourceCode.Split('\n');

		// Scan state: whether a body is open, its brace depth, and the name waiting to be added
		// when the body closes.
		bool insideFunction = false;
		int braceCount = 0;
		string currentFunction = string.Empty;

		foreach (var line in lines)
		{
			string trimmedLine = line.Trim();

			// Declarations are only looked for while no body is open, so functions nested inside
			// one are not reported separately.
			if (!insideFunction && IsFunctionDeclaration(trimmedLine, extension))
			{
				insideFunction = true;
				currentFunction = ExtractFunctionName(trimmedLine, extension);
				// Depth starts from the declaration line itself: "void Run() {" gives 1, and the
				// body closes on the line that brings the running count back to 0.
				braceCount = trimmedLine.Count(c => c == '{') - trimmedLine.Count(c => c == '}');

				// Handle Python and Ruby cases separately
				if (extension == ".py" || extension == ".rb")
				{
					functions.Add(currentFunction);
					insideFunction = false; // Reset as these languages don't use braces
					currentFunction = string.Empty;
				}
			}
			else if (insideFunction)
			{
				// Special handling for Python and Ruby, which don't rely on braces
				if (extension == ".py" && trimmedLine.StartsWith("def "))
				{
					functions.Add(currentFunction);
					currentFunction = ExtractFunctionName(trimmedLine, extension);
				}
				else if (extension == ".rb" && (trimmedLine.StartsWith("def ") || trimmedLine.Contains("do |")))
				{
					functions.Add(currentFunction);
					currentFunction = ExtractFunctionName(trimmedLine, extension);
				}
				else
				{
					// Process braces as usual for other languages
					braceCount += trimmedLine.Count(c => c == '{') - trimmedLine.Count(c => c == '}');
					// Depth back at 0 ends the body; an empty name is dropped rather than added.
					if (braceCount == 0)
					{
						if (!string.IsNullOrEmpty(currentFunction))
						{
							functions.Add(currentFunction);
						}
						insideFunction = false;
						currentFunction = string.Empty;
					}
				}
			}
		}

		// Handle Python functions that are inside classes
		if (insideFunction && !string.IsNullOrEmpty(currentFunction))
		{
			// A body still open when the input ends, for example with unbalanced braces, still
			// contributes its name.
			functions.Add(currentFunction);
		}

		return functions;
	}

	private bool IsFunctionDeclaration(string line, string extension)
	{
		// Avoid commented lines
		if (line.StartsWith("//") || line.StartsWith("/*"))
			return false;

		switch (extension)
		{
			// Any line with a parenthesis and an access-modifier word anywhere in it, so "private
			// void Run()" counts while "public int Count { get; }" does not.
			case ".cs":  // C#
			case ".java":  // Java
				return line.Contains("(") && (line.Contains("public") || line.Contains("private") ||
											  line.Contains("protected") || line.Contains("internal"));

			// A line passes when it has a parenthesis, a space, '*' or '&', no '=', no ';', no
			// leading '#' and no leading control, return or typedef word. "int add(int a) {"
			// passes; "add(1);" fails on the semicolon.
			case ".cpp": // C++
			case ".hpp": // C++ Header
			case ".ino": // Arduino
			case ".c":   // C
			case ".h":	 // C Header
				// Ensure it's not a variable assignment or a control structure (like if/for/while)
				string trimmedLine = line.Trim();
				if (!line.Contains("=") &&           // No assignment
					line.Contains("(") &&            // Must have parentheses
					!line.Contains(";") &&           // No semicolons at end (to avoid forward declarations)
					!line.StartsWith("#") &&         // No preprocessor directives
					!trimmedLine.StartsWith("if") && // Exclude 'if' statements
					!trimmedLine.StartsWith("for") && // Exclude 'for' loops
					!trimmedLine.StartsWith("while") && // Exclude 'while' loops
					!trimmedLine.StartsWith("switch") && // Exclude 'switch' statements
					!trimmedLine.StartsWith("return") && // Exclude return statements
					!trimmedLine.StartsWith("typedef")) // Exclude typedefs
				{
					// Must have either a return type or function qualifiers
					if (line.Contains(" ") || line.Contains("*") || line.Contains("&"))
					{
						// Additional check to ensure it's not just a function call
						return !line.TrimEnd().EndsWith(";");
					}
				}
				return false;


			// The word function, an arrow, or an '=' together with parentheses all count.
			case ".js":  // JavaScript
			case ".ts":  // TypeScript
				return line.Contains("function") || line.Contains("=>") ||
					   (line.Contains("=") && line.Contains("(") && line.Contains(")")); // Arrow functions or anonymous functions

			case ".py":  // Python
				return line.Trim().StartsWith("def ") || line.Trim().StartsWith("async def ");

			// A leading def or a block opener containing "do |".
			case ".rb":  // Ruby
				return StartsWithKeyword(line, "def") || line.Contains("do |"); // Ruby methods

			case ".php": // PHP
				return line.Contains("function") && line.Contains("(");

			case ".go":  // Golang
				return StartsWithKeyword(line, "func");

			// Swift, and Kotlin below, accept the func or fun keyword, or any line containing both
			// -> and {.
			case ".swift": // Swift
				return line.Trim().StartsWith("func ") || (line.Contains("->") && line.Contains("{"));

			case ".kt":  // Kotlin
			case ".kts": // Kotlin Script
				return line.Trim().StartsWith("fun ") || (line.Contains("->") && line.Contains("{")); // Kotlin functions

			default:
				return false;
		}
	}

	private string ExtractFunctionName(string line, string extension)
	{
		line = line.Trim(); // Remove unnecessary leading/trailing spaces

		switch (extension)
		{
			case ".py":
				return ExtractPythonFunctionName(line);

			// "def greet(name)" splits on spaces and '(' into def, greet and name), so index 1
			// gives greet.
			case ".rb":
				return ExtractSimpleFunctionName(line, new[] { " ", "(" }, 1); // Ruby functions

			// "func Add(a int) int {" loses "func " and splits at '(', so index 0 is Add.
			case ".go":
				return ExtractSimpleFunctionName(line, new[] { "func ", "(" }, 0); // Go functions

			case ".js":
			case ".ts":
				return ExtractJavaScriptFunctionName(line);

			case ".php":
				// "public function save($x) {" splits around function into "public " and "
				// save($x) {"; index 1, cut at '(', gives save.
				return ExtractSimpleFunctionName(line, new[] { "function" }, 1, '('); // PHP functions

			case ".swift":
				return ExtractSimpleFunctionName(line, new[] { "func " }, 0, '('); // Swift functions

			case ".kt":
			case ".kts":
				return ExtractSimpleFunctionName(line, new[] { "fun " }, 0, '('); // Kotlin functions

			case ".cpp":
			case ".hpp":
			case ".ino":
			case ".c":
			case ".h":
				return ExtractCppFunctionName(line);

			case ".cs":
				return ExtractCStyleFunctionName(line, new[] { ' ' });

			case ".java":
				return ExtractJavaFunctionName(line);

			default:
				return ExtractCStyleFunctionName(line, new[] { ' ' });
		}
	}

	private string ExtractPythonFunctionName(string line)
	{
		// Handle normal and async functions directly
		int defIndex = line.IndexOf("def ");
		if (defIndex < 0)
		{
			// Handle async function directly
			defIndex = line.IndexOf("async def ");
			if (defIndex < 0)
			{
				return string.Empty; // Return empty if no function definition is found
			}

			return ExtractSimpleFunctionName(line.Substring(defIndex), new[] { "async def " }, 1, '(');
		}

		return ExtractSimpleFunctionName(line.Substring(defIndex), new[] { "def " }, 1, '(');
	}

	/// <summary>
	/// With the word function present, the name follows it up to '(': "export function add(a) {"
	/// gives add. All other lines yield the trimmed text before the first '='.
	/// </summary>
	private string ExtractJavaScriptFunctionName(string line)
	{
		if (line.Contains("function"))
		{
			return ExtractSimpleFunctionName(line, new[] { "function" }, 1, '(');
		}
		else if (line.Contains("=>"))
		{
			// Arrow function
			return line.Split(new[] { "=", "=>" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
		}

		// Default case: first token
		return line.Split('=')[0].Trim();
	}

	/// <summary>
	/// The name is the last space-separated token before the first '(': "public static int max(int
	/// a, int b) {" gives max.
	/// </summary>
	private string ExtractJavaFunctionName(string line)
	{
		// Assume function name immediately follows return type (last word before '(')
		var functionDefinition = line.Split(new[] { '(' }, 2);
		if (functionDefinition.Length > 0)
		{
			var parts = functionDefinition[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			return parts.Last(); // Last token is the function name
		}

		return string.Empty;
	}

	/// <summary>
	/// Scans the tokens before '(' from the right, skipping keywords and types. If the token left
	/// of the candidate ends with '&gt;', it looks further left for a token starting with '&lt;'
	/// and joins that run to the name. "public async Task&lt;int&gt; LoadAsync(" finds no such
	/// token and returns LoadAsync.
	/// </summary>
	private string ExtractCStyleFunctionName(string line, char[] separators)
	{
		// Extract function name before '(' and ignoring return types
		var functionDefinition = line.Split(new[] { '(' }, 2);
		if (functionDefinition.Length > 0)
		{
			var parts = functionDefinition[0].Split(separators, StringSplitOptions.RemoveEmptyEntries);

			// Iterate backwards to find potential function name
			for (int i = parts.Length - 1; i >= 0; i--)
			{
				if (!IsKeywordOrType(parts[i]) && !string.IsNullOrWhiteSpace(parts[i]))
				{
					// Check if this might be part of a template definition
					if (i > 0 && parts[i - 1].EndsWith(">"))
					{
						// Find the template declaration
						int start = i - 1;
						while (start >= 0 && !parts[start].StartsWith("<"))
						{
							start--;
						}
						if (start >= 0)
						{
							// Join template parts with the function name
							return string.Join("", parts.Skip(start).Take(i - start + 1));
						}
					}
					return parts[i];
				}
			}
		}
		return string.Empty;
	}

	private string ExtractCppFunctionName(string line)
	{
		// Format: return_type ClassName<T1, T2>::function_name(params)
		// Examples:
		// std::vector<int>::iterator begin() { ... }
		// void Template<int>::function() { ... }
		// int MyClass<float, double>::method(float param) { ... }

		// Remove modifiers
		var modifiers = new[] { "inline", "static", "virtual", "explicit", "friend", "constexpr", "extern", "template" };
		// Each modifier is tested once, in list order, against the current start of the line; any
		// left in place is skipped later by IsKeywordOrType as a keyword.
		foreach (var modifier in modifiers)
		{
			if (line.TrimStart().StartsWith(modifier, StringComparison.OrdinalIgnoreCase))
			{
				line = line.Substring(line.IndexOf(modifier, StringComparison.OrdinalIgnoreCase) + modifier.Length).TrimStart();
			}
		}

		// Handle template declarations in the line
		if (line.Contains("<"))
		{
			int templateStart = line.IndexOf("<");
			int templateEnd = line.LastIndexOf(">");
			if (templateEnd > templateStart)
			{
				string pre = line.Substring(0, templateStart).Trim();
				string template = line.Substring(templateStart, templateEnd - templateStart + 1);
				string post = line.Substring(templateEnd + 1);
				line = pre + template + post;
			}
		}

		var functionDefinition = line.Split(new[] { '(' }, 2);
		if (functionDefinition.Length > 0)
		{
			// Tokens before '(' are split on spaces and tabs and scanned from the right. "void
			// Template<int>::function() {" returns Template<int>::function, because a token
			// holding both '<' and '>' is taken whole.
			var parts = functionDefinition[0].Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

			// Iterate backwards through parts to find function name
			for (int i = parts.Length - 1; i >= 0; i--)
			{
				string part = parts[i].Trim();
				
				// Clean up any leading * or & characters
				part = part.TrimStart('*').TrimStart('&');

				if (!string.IsNullOrEmpty(part) && !IsKeywordOrType(part))
				{
					// Check if it's a template specialization or full template name
					if (part.Contains("<") && part.Contains(">"))
					{
						return part;
					}

					// Check previous part for template parameters
					if (i > 0 && parts[i - 1].EndsWith(">"))
					{
						// Find template start
						int start = i - 1;
						while (start >= 0 && !parts[start].Contains("<"))
						{
							start--;
						}
						if (start >= 0)
						{
							// Join template parts
							return string.Join("", parts.Skip(start).Take(i - start + 1));
						}
					}

					return part;
				}
			}
		}

		return string.Empty;
	}

	/// <summary>
	/// Splits on the tokens, dropping empty pieces, and takes the piece at index; when endChar is
	/// given, the piece is cut at that character. Too few pieces give an empty string.
	/// </summary>
	private string ExtractSimpleFunctionName(string line, string[] splitTokens, int index, char endChar = '\0')
	{
		var parts = line.Split(splitTokens, StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length <= index)
		{
			return string.Empty;
		}

		if (endChar != '\0')
		{
			return parts[index].Split(endChar)[0].Trim();
		}

		return parts[index].Trim();
	}

	/// <summary>
	/// Keywords must match exactly, while a type name only needs to be a prefix not followed by a
	/// letter, digit or underscore. List&lt;int&gt;, int* and std::map count as types; interval and
	/// Listing do not.
	/// </summary>
	private bool IsKeywordOrType(string word)
	{
		// Common programming keywords and access modifiers
		string[] keywords = {
	        "public", "private", "protected", "internal", "static",
	        "virtual", "override", "abstract", "async", "const",
	        "volatile", "mutable", "explicit", "extern", "inline",
	        "register", "restrict", "signed", "unsigned", "short",
	        "long", "template", "typename", "namespace", "using",
	        "operator", "friend", "constexpr"
	    };

		// Common type names
		string[] types = {
	        "void", "int", "string", "bool", "Task", "List", "IEnumerable",
	        "Dictionary", "char", "float", "double", "size_t", "wchar_t",
	        "auto", "class", "struct", "enum", "union", "std", "vector",
	        "map", "set", "string", "nullptr_t", "int8_t", "int16_t",
	        "int32_t", "int64_t", "uint8_t", "uint16_t", "uint32_t",
	        "uint64_t"
	    };

		// A type name counts only when no identifier character follows it (List<int>, std::map, int*)
		return keywords.Contains(word) || types.Any(t => word.StartsWith(t)
			&& (word.Length == t.Length || !(char.IsLetterOrDigit(word[t.Length]) || word[t.Length] == '_')));
	}

	/// <summary>
	/// Plain prefix test after trimming; no word boundary is checked after the keyword.
	/// </summary>
	private bool StartsWithKeyword(string line, string keyword)
	{
		return line.Trim().StartsWith(keyword);
	}

	public SuggestService(SelectionService _selectionService)
	{
		this.selectionService = _selectionService;
	}

	/// <summary>
	/// Rooted names are kept as given and relative ones are joined to rootPath; names with no file
	/// on disk are dropped silently. Each remaining path is passed to SelectFile with true once per
	/// occurrence, so a name listed twice is selected twice.
	/// </summary>
	public void SetFileSuggestions(IList<string> fileNames, string rootPath)
	{
		// Convert all relatives in fileNames to absoluted, filter out non-existing files
		List<string> absolutePaths = new List<string>();
		foreach (var fileName in fileNames)
		{
			// Check if the file name is already an absolute path
			string fullPath = Path.IsPathRooted(fileName) ? fileName : Path.Combine(rootPath, fileName);

			// Only add if the file exists
			if (System.IO.File.Exists(fullPath))
			{
				absolutePaths.Add(fullPath);
			}
		}

		// Select all the files that exist
		if (absolutePaths.Any())
		{
			foreach (var filePath in absolutePaths)
			{
				selectionService.SelectFile(filePath, true);
			}
		}
	}

}
