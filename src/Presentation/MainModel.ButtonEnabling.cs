using CommunityToolkit.Mvvm.Input;
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

public partial record MainModel
{
	/// <summary>
	/// Each sets the state the button bar binds; the returned ValueTask completes when the state
	/// is set.
	/// </summary>
	public async ValueTask EnableNextButton(bool flag)
	{
		await IsNextButtonEnabled.SetAsync(flag);
	}

	public async ValueTask EnableSaveButton(bool flag)
	{
		await IsSaveButtonEnabled.SetAsync(flag);
	}

	public async ValueTask UpdateBuildButton(bool flag)
	{
        await IsBuildButtonEnabled.SetAsync(flag);
    }

	public async ValueTask EnableSendButton(bool flag)
	{
		await IsSendButtonEnabled.SetAsync(flag);
	}

	public async ValueTask EnableBackButton(bool flag)
	{
		await IsBackButtonEnabled.SetAsync(flag);
	}

	/// <summary>
	/// Created in the constructor. Each command wraps a method's ValueTask with AsTask so
	/// AsyncRelayCommand gets the Task it requires; the command parameter must be a bool.
	/// </summary>
	public IAsyncRelayCommand IncrementCountCommand { get; }

	public IAsyncRelayCommand SaveButtonEnabledCommand { get; }

    public IAsyncRelayCommand UpdateBuildButtonCommand { get; }

}
