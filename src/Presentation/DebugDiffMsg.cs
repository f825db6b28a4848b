namespace TeldeLia.Presentation;

/// <summary>
/// The reply the Debug menu's diff commands process instead of calling an LLM (MainModel
/// HandleDebugManualDiff): one assistant message in the Messages API form, with a text block and
/// a GetProgrammer tool call whose old code the file does not hold, so the manual diff editor
/// opens for it.
/// </summary>
public static class DebugDiffMsg
{
    public const string JsonText = """
        {
          "Messages": [
            {
              "role": "assistant",
              "content": [
                { "type": "text", "text": "Debug reply: one change whose old code is not in the file." },
                {
                  "type": "tool_use",
                  "id": "debug_1",
                  "name": "GetProgrammer",
                  "input": {
                    "filePath": "debug.txt",
                    "oldCode": "line the file does not hold",
                    "newCode": "replacement line",
                    "comments": "Debug change for the manual diff editor."
                  }
                }
              ]
            }
          ]
        }
        """;
}
