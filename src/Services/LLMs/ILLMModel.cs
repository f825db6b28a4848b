/*
 * Declares two contracts: a model answering an array of conversation entries asynchronously, and a
 * code-edit function described by file path and replaced lines.
 */
using System.ComponentModel;
using TeldeLia.Models;

namespace TeldeLia.Services.LLMs;

public interface ILLMModel
{
    Task<LLMGetResponseResult> GetResponse(LLMConversation[] conversation);
}

public interface IProgrammerFunctions
{
    /// <summary>
    /// Description attributes attach readable text to the method and to each parameter.
    /// </summary>
    [Description("Modify software source code")]
    Programmer GetProgrammer(
        [Description("File path, e.g. main.py")]
        string filePath,
        [Description("Old source code whole line snippet")]
        string oldCode,
        [Description("New source code whole line snippet with correct indentation")]
        string newCode,
        [Description("Comments where helpful")]
        string comments);
}
