/*
 * Code-behind for the main page: it exposes a bindable workspace height, keeps the page's model,
 * saves the tree column width after a splitter drag, and handles window closing. On close it
 * cancels the exit and asks the model whether unsaved changes should be retained. Only if not does
 * it save the selected files and expanded folders, then exit the application. The model is
 * disposed when the page unloads.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TeldeLia.Models;
using CommunityToolkit.WinUI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Windowing;
using TeldeLia.Services.Interfaces;
using Microsoft.UI.Xaml.Input;

namespace TeldeLia.Presentation;

public sealed partial class MainPage : Page, INotifyPropertyChanged
{
	private BindableMainModel? _model;
	private GridLength _workspaceEditHeight;

	public GridLength WorkspaceEditHeight
	{
		get => _workspaceEditHeight;
		set => SetField(ref _workspaceEditHeight, value);
	}

	public event PropertyChangedEventHandler? PropertyChanged;

	public MainPage()
	{
		InitializeComponent();

		DataContextChanged += OnDataContextChanged;
		Unloaded += OnUnloaded;
		App.MainWindow.AppWindow.Closing += OnAppClosing;
	}

	protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
	{
		// Equal values return false and raise no PropertyChanged, so bindings are not notified of
		// no-op assignments.
		if (EqualityComparer<T>.Default.Equals(field, value)) return false;
		field = value;
		OnPropertyChanged(propertyName);
		return true;
	}

	/// <summary>
	/// Pre-order walk that yields the item, then every descendant of directories recursively.
	/// </summary>
	IEnumerable<FileSystemItem> GetAllFileSystemItems(FileSystemItem item)
	{
		yield return item;
		if (item.IsDirectory)
		{
			foreach (var child in item.Children.SelectMany(GetAllFileSystemItems))
			{
				yield return child;
			}
		}
	}

	void OnUnloaded(object sender, RoutedEventArgs e)
	{
		_model?.Model.Dispose();
	}

	public void OnDataContextChanged(FrameworkElement s, DataContextChangedEventArgs args)
	{
		// Keeps the first BindableMainModel seen; a DataContext of another type leaves it null.
		_model ??= DataContext as BindableMainModel;
	}

	public void HandleColumnResize(object sender, ManipulationCompletedRoutedEventArgs e)
	{
		//After column is resized, get the new width and save it
		if (sender is GridSplitter splitter
				&& splitter.Parent is Grid grid
				&& grid.ColumnDefinitions.Count >= 3
				&& _model is not null
				&& _model.Model is not null)
		{
			// Column 0 is the tree view column; its width is stored on the model and persisted.
			var treeViewColumn = grid.ColumnDefinitions[0];
			_model.Model.TreeViewColumnWidth = treeViewColumn.Width;
			_model.Model.SaveTreeWidth(treeViewColumn);
		}
	}

    async void OnAppClosing(AppWindow sender, AppWindowClosingEventArgs args)
    {
        //Check for valid model.
        var model = _model?.Model;
        if (model is null) return;

        //Cancel app exit.
        args.Cancel = true;

        //Shut down the app unless unsaved changes are retained
        var keepOpen = await model.RetainUnsavedChanges();
		// When keepOpen is true nothing more happens, and the cancelled close leaves the window
		// open.
		if (!keepOpen)
		{
			var settings = App.Host.Services.GetRequiredService<ISettingsService>();
			MainModel.SaveSelectedFiles(settings, model.SelectionService);
			MainModel.SaveExpandedFolders(settings, model.FileTreeService);
			Microsoft.UI.Xaml.Application.Current.Exit();
		}
    }
}
