/*
 * Two one-way XAML value converters: one turns a long byte count into display text through
 * Utils.FormatFileSize, and the other turns a selection flag into a faint blue brush or a brush
 * with no colour set.
 */
using TeldeLia.Services.File;
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using System;

namespace TeldeLia.Presentation;

public class FileSizeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is long size)
        {
            // Only a boxed long matches, so an int or null bound here falls through to the empty
            // string below.
            return Utils.FormatFileSize(size);
        }
        return string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        // Converting back throws, so bindings using this converter must stay one-way.
        throw new NotImplementedException();
    }
}

public class BoolToHighlightConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Anything other than a true bool, including null, gets the uncoloured brush below.
        if (value is bool isSelected && isSelected)
        {
            // Return a highlight color when selected
            return new SolidColorBrush(Windows.UI.Color.FromArgb(50, 0, 120, 215)); // light blue
        }
        return new SolidColorBrush();
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
