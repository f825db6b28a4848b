using CommunityToolkit.Mvvm.Input;
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

public partial record MainModel
{
	/// <summary>
	/// Each sets the state the button bar binds; the returned ValueTask completes when the state
	/// is set.
	/// </summary>
	public async ValueTask EnableNextButton(bool isEnabled)
	{
		await IsNextButtonEnabled.SetAsync(isEnabled);
	}

	public async ValueTask EnableSaveButton(bool isEnabled)
	{
		await IsSaveButtonEnabled.SetAsync(isEnabled);
	}

	public async ValueTask UpdateBuildButton(bool isEnabled)
	{
        await IsBuildButtonEnabled.SetAsync(isEnabled);
    }

	public async ValueTask EnableSendButton(bool isEnabled)
	{
		await IsSendButtonEnabled.SetAsync(isEnabled);
	}

	public async ValueTask EnableBackButton(bool isEnabled)
	{
		await IsBackButtonEnabled.SetAsync(isEnabled);
	}

	/// <summary>
	/// Created in the constructor. Each command wraps a method's ValueTask with AsTask so
	/// AsyncRelayCommand gets the Task it requires; the command parameter must be a bool.
	/// </summary>
	public IAsyncRelayCommand EnableNextButtonCommand { get; }

	public IAsyncRelayCommand SaveButtonEnabledCommand { get; }

    public IAsyncRelayCommand UpdateBuildButtonCommand { get; }

}
