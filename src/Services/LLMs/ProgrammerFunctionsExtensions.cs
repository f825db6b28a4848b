/*
 * Lets a tool-calling model drive an IProgrammerFunctions implementation: AsTools describes a
 * single "GetProgrammer" tool whose JSON schema takes four required string arguments, AsCalls maps
 * that name to a delegate, and CallAsync looks the delegate up by name and runs it. The delegate
 * goes through CallGetProgrammer, which reads the camel-cased argument JSON into
 * GetProgrammerArgs, calls GetProgrammer and writes its result back as camel-cased JSON.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using CSharpToJsonSchema;

namespace TeldeLia.Services.LLMs;

public static class ProgrammerFunctionsExtensions
{
    public static IList<Tool> AsTools(this IProgrammerFunctions functions)
    {
        var result = new List<Tool>();
        // The schema's property names are camelCase, matching the CamelCase naming policy used to
        // deserialize GetProgrammerArgs, so renaming one side alone leaves that property at its
        // default.
        result.Add(new Tool
        {
            Name = "GetProgrammer",
            Description = "Modify software source code",
            Strict = false,
            Parameters = new OpenApiSchema
            {
                Type = "object",
                Description = "Modify software source code",
                Properties = new Dictionary<string, OpenApiSchema>
                {
                    ["filePath"] = new OpenApiSchema
                    {
                        Type = "string",
                        Description = "File path, e.g. main.py",
                    },
                    ["oldCode"] = new OpenApiSchema
                    {
                        Type = "string",
                        Description = "Old source code whole line snippet",
                    },
                    ["newCode"] = new OpenApiSchema
                    {
                        Type = "string",
                        Description = "New source code whole line snippet with correct indentation",
                    },
                    ["comments"] = new OpenApiSchema
                    {
                        Type = "string",
                        Description = "Comments where helpful",
                    },
                },
                Required = ["filePath", "oldCode", "newCode", "comments"],
            },
        });
        return result;
    }
    
    public static IReadOnlyDictionary<string, System.Func<string, CancellationToken, Task<string>>> AsCalls(this IProgrammerFunctions service)
    {
        return new Dictionary<string, System.Func<string, CancellationToken, Task<string>>>()
        {
            [nameof(IProgrammerFunctions.GetProgrammer)] = (json, _) => Task.FromResult(service.CallGetProgrammer(json)),
        };
    }
    
    public class GetProgrammerArgs
    {
        /// <summary>
        /// Empty-string defaults mean a property missing from the JSON arrives as "" rather than
        /// null.
        /// </summary>
        public string FilePath { get; set; } = string.Empty;
        public string OldCode { get; set; } = string.Empty;
        public string NewCode { get; set; } = string.Empty;
        public string Comments { get; set; } = string.Empty;
    }
    
    public static GetProgrammerArgs AsGetProgrammerArgs(this IProgrammerFunctions functions, string json)
    {
        var options = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase) },
        };
        // Deserialize returns null for the JSON literal null, which becomes this exception, while
        // malformed JSON throws a JsonException from the serializer instead.
        return
            JsonSerializer.Deserialize<GetProgrammerArgs>(json, options)
            ?? throw new InvalidOperationException("Could not deserialize JSON.");
    }

    public static string CallGetProgrammer(this IProgrammerFunctions functions, string json)
    {
        var args = functions.AsGetProgrammerArgs(json);
        // GetProgrammer's result is written with the same options, so its property names come out
        // camelCase and any enums as camelCase strings.
        return JsonSerializer.Serialize(functions.GetProgrammer(
            filePath: args.FilePath,
            oldCode: args.OldCode,
            newCode: args.NewCode,
            comments: args.Comments),
        new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase) },
        });
    }

    public static async Task<string> CallAsync(this IProgrammerFunctions service, string functionName, string argumentsAsJson, CancellationToken cancellationToken = default)
    {
        // The dictionary is rebuilt on every call, and an unknown functionName makes the indexer
        // throw KeyNotFoundException.
        return await service.AsCalls()[functionName].Invoke(argumentsAsJson, cancellationToken);
    }
}
