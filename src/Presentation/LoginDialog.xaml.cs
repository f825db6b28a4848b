/*
 * A login dialog that stays open on its login button click and hides itself only when the bound
 * model's Login returns true and its error message is empty. The model is taken from the
 * DataContext. The forgot-password link sends a reset request for the entered username, or sets an
 * error message when the username is blank.
 */
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

public sealed partial class LoginDialog : ContentDialog
{
	private BindableLoginModel? _model;

	public LoginDialog()
	{
		InitializeComponent();
		DataContextChanged += OnDataContextChanged;
	}

	public void OnDataContextChanged(FrameworkElement s, DataContextChangedEventArgs args)
	{
		if (DataContext is BindableLoginModel m)
		{
			_model = m;
		}
	}

	private async void OnLoginClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
	{
		ArgumentNullException.ThrowIfNull(_model, nameof(_model));

		// This is set before the await, so a failed login or an error message leaves the dialog
		// open.
		args.Cancel = true;

		if (await _model.Model.Login())
		{
			if (string.IsNullOrEmpty(await _model.Model.ErrorMessage))
			{
				Hide();
			}
		}
	}

	private void OnCancelClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
	{
	}

	private async void OnForgotPasswordClick(object sender, RoutedEventArgs e)
	{
		ArgumentNullException.ThrowIfNull(_model, nameof(_model));

		string email = await _model.Model.Username;

		if (string.IsNullOrWhiteSpace(email))
		{
			await _model.Model.ErrorMessage.SetAsync("Please enter your email address first.");
			return;
		}

		await _model.Model.RequestPasswordReset(email);
	}
}
