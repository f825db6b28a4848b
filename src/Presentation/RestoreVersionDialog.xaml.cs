using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;
public sealed partial class RestoreVersionDialog : ContentDialog
{
	private BindableRestoreVersionDialogModel? _model;

	public RestoreVersionDialog()
	{
		InitializeComponent();
		DataContextChanged += OnDataContextChanged;
		Loaded += RestoreVersionDialog_Loaded;
    }

	public void OnDataContextChanged(FrameworkElement s, DataContextChangedEventArgs args)
	{
		// Only the first bindable model is kept; later DataContext changes do not replace it.
		if (DataContext is BindableRestoreVersionDialogModel m && _model == null)
		{
			_model = m;
		}
	}

    private async void RestoreVersionDialog_Loaded(object sender, RoutedEventArgs e)
    {
		if (_model != null)
		{
			// Snapshots load on Loaded, so a model set after loading gets no snapshot list.
			await _model.Model.LoadSnapshots();
        }
    }

    private async void OnOKClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
	{
		ArgumentNullException.ThrowIfNull(_model, nameof(_model));
		// The primary click is cancelled before the await, while the event is still being raised;
		// Save's navigation back closes the dialog with the selected snapshot.
		args.Cancel = true;
		await _model.Model.Save();
	}

	private void OnCancelClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
	{
	}
}
