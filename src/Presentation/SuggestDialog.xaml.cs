/*
 * Shows a confirmation dialog whose title includes a count, and returns the chosen action as a
 * string: OK, Cancel, Followup or Symbols. ShowAsync waits on a TaskCompletionSource that each
 * click handler completes before calling Hide. The Closing handler completes it with Cancel if
 * nothing else did, so every close yields a result. A static flag makes any overlapping call
 * return Cancel at once.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace TeldeLia.Presentation;

public sealed partial class SuggestDialog : ContentDialog
{
    private string _title;
    private string _content;
    private TaskCompletionSource<string>? _resultCompletionSource;

    private const string TitleFormat = "Analyze {0} File Headers?";

	public SuggestDialog()
	{
		InitializeComponent();
		Closing += SuggestDialog_Closing;
    }

	/// <summary>
	/// Shared across all instances; it is set before the dialog shows and cleared in Closing, or
	/// when the base ShowAsync throws.
	/// </summary>
	private static bool _isDialogShowing = false;

    public async Task<string> ShowAsync(string content, int count)
    {
		if (_isDialogShowing)
		{
			return "Cancel";
		}

		_isDialogShowing = true;

        _content = content;
        _resultCompletionSource = new TaskCompletionSource<string>();

        // For example, a count of 3 gives the title "Analyze 3 File Headers?".
        this.Title = string.Format(TitleFormat, count.ToString());
        this.DataContext = new { Title, Content = content };
        this.XamlRoot = App.MainWindow!.Content.XamlRoot;

        // Setup keyboard accelerator for Escape key to close the dialog
        var escapeAccelerator = new KeyboardAccelerator
        {
			Key = Windows.System.VirtualKey.Escape,
			Modifiers = Windows.System.VirtualKeyModifiers.None,
			IsEnabled = false
        };
        escapeAccelerator.Invoked += async (s, e) =>
        {
            e.Handled = true;
            if (_resultCompletionSource != null && !_resultCompletionSource.Task.IsCompleted)
            {
                _resultCompletionSource.SetResult("Cancel");
                await Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () => Hide());
            }
        };

        this.KeyboardAccelerators.Add(escapeAccelerator);

        try
        {
            await this.ShowAsync();
        }
        catch
        {
            // Closing never fires when the dialog could not be shown, e.g. while another dialog is
            // open, so the flag is cleared here.
            _isDialogShowing = false;
            throw;
        }
        // The base ShowAsync returns once the dialog has closed; by then Closing has completed the
        // task, so this await returns the chosen result.
        return await _resultCompletionSource.Task;
    }

    private void OnOKClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        _resultCompletionSource?.SetResult("OK");
        Hide();
    }

    private void OnCancelClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        _resultCompletionSource?.SetResult("Cancel");
        Hide();
    }

    private void OnFollowupClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        _resultCompletionSource?.SetResult("Followup");
        Hide();
    }

    private void OnFollowupButtonClick(object sender, RoutedEventArgs e)
    {
        _resultCompletionSource?.SetResult("Followup");
        Hide();
    }

    private void OnSymbolsClick(object sender, RoutedEventArgs e)
    {
        _resultCompletionSource?.SetResult("Symbols");
        Hide();
    }

    private void SuggestDialog_Closing(ContentDialog sender, ContentDialogClosingEventArgs args)
    {
        // Skips the call when a button handler has already set a result, since SetResult throws on
        // a completed task.
        if (_resultCompletionSource?.Task.IsCompleted == false)
        {
            _resultCompletionSource?.SetResult("Cancel");
        }
        _isDialogShowing = false;
    }
}
