/*
 * Holds fixed user-facing texts for running a program: a readiness hint, a help pointer, a prompt
 * to pick a file first, a notice for runs stopped after 30 minutes, and a hint shown after a
 * build.
 */
namespace TeldeLia.Services;
class RunMessages
{
    public const string RunReadyMessage = $"You are almost ready to run your app! ";
    public const string RunHelp = $"Also see https://docs.example/docs/#run.";

    public const string NoFileSelectedMessage = $"Please click on a file in the file tree on the left, then click RUN.";

    public const string TimeoutMessage = $"Your program took longer than 30 minutes to complete and was automatically stopped. " +
        $"Please check if your program is stuck in a loop or waiting for input. For long running programs please launch the program outside of TeldeLia.";

    public const string RunAfterBuildMessage = $"To run your app, select the appropriate file and click the RUN button. Also see https://docs.example/docs/#run.";
}
