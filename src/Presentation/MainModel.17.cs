namespace TeldeLia.Presentation;

public partial record MainModel
{
	public MainModel()
	{
		// Each command wraps a method's ValueTask with AsTask so AsyncRelayCommand gets the Task
		// it requires; the command parameter must be a bool.
		IncrementCountCommand = new AsyncRelayCommand<bool>(flag => EnableNextButton(flag).AsTask());
		SaveButtonEnabledCommand = new AsyncRelayCommand<bool>(flag => EnableSaveButton(flag).AsTask());
		UpdateBuildButtonCommand = new AsyncRelayCommand<bool>(flag => UpdateBuildButton(flag).AsTask());
	}

	/// <summary>
	/// Sets the flag synchronously; there is no await, so the returned ValueTask is already
	/// complete.
	/// </summary>
	public async ValueTask EnableNextButton(bool flag)
	{
		this.IsEnabledButton = flag;
	}

	public async ValueTask EnableSaveButton(bool flag)
	{
		this.IsEnabledSave = flag;
	}

	public async ValueTask UpdateBuildButton(bool flag)
	{
        this.IsEnabledBuild = flag;
    }

	public IAsyncRelayCommand IncrementCountCommand { get; }

	public IAsyncRelayCommand SaveButtonEnabledCommand { get; }

    public IAsyncRelayCommand UpdateBuildButtonCommand { get; }

}
