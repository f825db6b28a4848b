/*
 * Hosts the menu control, whose code-behind only loads its XAML, plus two helpers for its bindings
 * and dialogs. A converter maps a bool to one of two configurable Visibility values and maps them
 * back. Extension methods on INavigator each show an Ok/Cancel message dialog and return the Text
 * part of the result tuple only when Ok was chosen.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using TeldeLia.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

public sealed partial class Menu : UserControl
{
    public Menu()
    {
        this.InitializeComponent();
    }
}

public class BoolToVisibilityConverter : IValueConverter
{
    public Visibility TrueValue { get; set; }

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is bool boolValue)
        {
            // Without a set value, TrueValue is Visibility.Visible, the enum's default.
            return boolValue ? TrueValue : FalseValue;
        }

        // Any non-bool input, including null, is treated as false.
        return FalseValue;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        if (value is Visibility visibility)
        {
            // Only TrueValue converts back to true, so any other Visibility reads as false.
            return visibility == TrueValue;
        }

        return false;
    }

    public Visibility FalseValue { get; set; } = Visibility.Collapsed;
}

public static class NavigatorExtensions
{
    public static async Task<string> ShowInputDialogAsync(this INavigator navigator, object viewModel, string title, string content, string defaultText = "")
    {
        var result = await navigator.ShowMessageDialogAsync<(string Button, string Text)>(
            viewModel,
            content: content,
            title: title,
            defaultButtonIndex: 0,
            buttons: new[]
            {
                new DialogAction("Ok"),
                new DialogAction("Cancel")
            });

        // The button is matched by its caption, so Cancel or any other result yields an empty
        // string.
        return result.Button == "Ok" ? result.Text : string.Empty;
    }

    public static async Task<string> ShowSelectDialogAsync(this INavigator navigator, object viewModel, string title, string content, string[] items)
    {
        var result = await navigator.ShowMessageDialogAsync<(string Button, string Text)>(
            viewModel,
            content: content,
            title: title,
            defaultButtonIndex: 0,
            buttons: new[]
            {
                new DialogAction("Ok"),
                new DialogAction("Cancel")
            });

        return result.Button == "Ok" ? result.Text : string.Empty;
    }

    public static async Task<string> ShowTextInputDialogAsync(this INavigator navigator, object viewModel, string title, string message, string defaultText = "")
    {
        var result = await navigator.ShowMessageDialogAsync<(string Button, string Text)>(
            viewModel,
            content: message,
            title: title,
            defaultButtonIndex: 0,
            cancelButtonIndex: 1,
            buttons: new[]
            {
                new DialogAction("Ok"),
                new DialogAction("Cancel")
            });

        // Unlike the other two helpers, a result other than Ok returns null rather than an empty
        // string.
        return result.Button == "Ok" ? result.Text : null;
    }
}
