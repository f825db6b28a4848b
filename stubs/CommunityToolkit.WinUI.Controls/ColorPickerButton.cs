// Replacement for CommunityToolkit.WinUI.Controls.ColorPickerButton (not served here): a button
// showing SelectedColor that opens a WinUI ColorPicker in a flyout.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace CommunityToolkit.WinUI.Controls;

public partial class ColorPickerButton : Button
{
	public static readonly DependencyProperty SelectedColorProperty =
		DependencyProperty.Register(nameof(SelectedColor), typeof(Color), typeof(ColorPickerButton), new PropertyMetadata(default(Color), (d, e) => ((ColorPickerButton)d).Show((Color)e.NewValue)));

	private readonly Border _swatch = new() { Width = 32, Height = 20, CornerRadius = new CornerRadius(2) };
	private readonly ColorPicker _picker = new();

	public ColorPickerButton()
	{
		Content = _swatch;
		Flyout = new Flyout { Content = _picker };
		_picker.ColorChanged += (_, e) => SelectedColor = e.NewColor;
		Show(SelectedColor);
	}

	public Color SelectedColor
	{
		get => (Color)GetValue(SelectedColorProperty);
		set => SetValue(SelectedColorProperty, value);
	}

	private void Show(Color color)
	{
		_swatch.Background = new SolidColorBrush(color);
		_picker.Color = color;
	}
}
