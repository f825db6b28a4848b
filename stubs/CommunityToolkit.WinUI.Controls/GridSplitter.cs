// Replacement for CommunityToolkit.WinUI.Controls.GridSplitter (not served here): a bar in its own
// row (or column) of a Grid; dragging it resizes the rows (columns) before and after it. The drag
// raises the usual ManipulationStarted/Delta/Completed events.
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace CommunityToolkit.WinUI.Controls;

public enum GridResizeDirection
{
	Auto,
	Columns,
	Rows,
}

public partial class GridSplitter : Grid
{
	public static readonly DependencyProperty ResizeDirectionProperty =
		DependencyProperty.Register(nameof(ResizeDirection), typeof(GridResizeDirection), typeof(GridSplitter), new PropertyMetadata(GridResizeDirection.Auto));

	private double _before, _after;

	public GridSplitter()
	{
		Background = new SolidColorBrush(Colors.Gray) { Opacity = 0.4 };
		MinWidth = MinHeight = 6;
		ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY;
		PointerEntered += (_, _) => ProtectedCursor = InputSystemCursor.Create(ResizesRows ? InputSystemCursorShape.SizeNorthSouth : InputSystemCursorShape.SizeWestEast);
		ManipulationStarted += (_, _) => (_before, _after) = Sizes();
		ManipulationDelta += OnManipulationDelta;
	}

	public GridResizeDirection ResizeDirection
	{
		get => (GridResizeDirection)GetValue(ResizeDirectionProperty);
		set => SetValue(ResizeDirectionProperty, value);
	}

	// Auto: a bar wider than high lies between rows.
	private bool ResizesRows => ResizeDirection == GridResizeDirection.Rows || (ResizeDirection == GridResizeDirection.Auto && ActualWidth > ActualHeight);

	private (double Before, double After) Sizes()
	{
		if (Parent is not Grid grid || !HasNeighbours(grid, out var index))
			return (0, 0);
		return ResizesRows
			? (grid.RowDefinitions[index - 1].ActualHeight, grid.RowDefinitions[index + 1].ActualHeight)
			: (grid.ColumnDefinitions[index - 1].ActualWidth, grid.ColumnDefinitions[index + 1].ActualWidth);
	}

	private bool HasNeighbours(Grid grid, out int index)
	{
		index = ResizesRows ? Grid.GetRow(this) : Grid.GetColumn(this);
		return index > 0 && index + 1 < (ResizesRows ? grid.RowDefinitions.Count : grid.ColumnDefinitions.Count);
	}

	private void OnManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
	{
		var total = _before + _after;
		if (Parent is not Grid grid || !HasNeighbours(grid, out var index) || total <= 0)
			return;
		var before = Math.Clamp(_before + (ResizesRows ? e.Cumulative.Translation.Y : e.Cumulative.Translation.X), 0, total);
		if (ResizesRows)
		{
			var (a, b) = (grid.RowDefinitions[index - 1], grid.RowDefinitions[index + 1]);
			(a.Height, b.Height) = Split(a.Height, b.Height, before, total);
		}
		else
		{
			var (a, b) = (grid.ColumnDefinitions[index - 1], grid.ColumnDefinitions[index + 1]);
			(a.Width, b.Width) = Split(a.Width, b.Width, before, total);
		}
	}

	// Star sizes keep their sum (so other star rows keep their share); fixed and auto sizes become pixels.
	private static (GridLength, GridLength) Split(GridLength a, GridLength b, double before, double total)
	{
		var stars = a.IsStar && b.IsStar ? a.Value + b.Value : 0;
		GridLength Size(GridLength old, double pixels)
			=> !old.IsStar ? new GridLength(pixels) : new GridLength(stars > 0 ? stars * pixels / total : old.Value, GridUnitType.Star);
		return (Size(a, before), Size(b, total - before));
	}
}
