namespace TeldeLia.Presentation;

[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(MainModel))]
public  partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	public BindableMainModel(
		global::Uno.Extensions.Navigation.INavigator? navigator = default)
	{
		InitializeBindable(navigator);
	}

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.AutoPlanningCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand AutoPlanningCommand => ReactiveCommand("AutoPlanningCommand", static (model,commandParameter, ct) => model.AutoPlanningCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.CommandSProcessor" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand CommandSProcessor => ReactiveCommand("CommandSProcessor", static (model,commandParameter, ct) => model.CommandSProcessor(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.AddPageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand AddPageCommand => ReactiveCommand("AddPageCommand", static (model,commandParameter, ct) => model.AddPageCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.ClosePageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand ClosePageCommand => ReactiveCommand("ClosePageCommand", static (model,commandParameter, ct) => model.ClosePageCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.AddToQuoteMessageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand AddToQuoteMessageCommand => ReactiveCommand("AddToQuoteMessageCommand", static (model,commandParameter, ct) => model.AddToQuoteMessageCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.SendQuoteMessageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand SendQuoteMessageCommand => ReactiveCommand("SendQuoteMessageCommand", static (model,commandParameter, ct) => model.SendQuoteMessageCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.SaveQuoteMessageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand SaveQuoteMessageCommand => ReactiveCommand("SaveQuoteMessageCommand", static (model,commandParameter, ct) => model.SaveQuoteMessageCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.PinQuoteMessageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand PinQuoteMessageCommand => ReactiveCommand("PinQuoteMessageCommand", static (model,commandParameter, ct) => model.PinQuoteMessageCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.PasteImageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand PasteImageCommand => ReactiveCommand("PasteImageCommand", static (model,commandParameter, ct) => model.PasteImageCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.RemovePendingImageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand RemovePendingImageCommand => ReactiveCommand("RemovePendingImageCommand", static (model,commandParameter, ct) => model.RemovePendingImageCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.ClearPendingImagesCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand ClearPendingImagesCommand => ReactiveCommand("ClearPendingImagesCommand", static (model,commandParameter, ct) => model.ClearPendingImagesCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.SubmitMessageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand SubmitMessageCommand => ReactiveCommand("SubmitMessageCommand", static (model,commandParameter, ct) => model.SubmitMessageCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.ExecuteCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand ExecuteCommand => ReactiveCommand("ExecuteCommand", static (model,commandParameter, ct) => model.ExecuteCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.SaveCommandHistoryCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand SaveCommandHistoryCommand => ReactiveCommand("SaveCommandHistoryCommand", static (model,commandParameter, ct) => model.SaveCommandHistoryCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.InsertCodeCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand InsertCodeCommand => ReactiveCommand("InsertCodeCommand", static (model,commandParameter, ct) => model.InsertCodeCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.CopyCodeCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand CopyCodeCommand => ReactiveCommand("CopyCodeCommand", static (model,commandParameter, ct) => model.CopyCodeCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.SaveCodeCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand SaveCodeCommand => ReactiveCommand("SaveCodeCommand", static (model,commandParameter, ct) => model.SaveCodeCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.ChooseLocalFileCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand ChooseLocalFileCommand => ReactiveCommand("ChooseLocalFileCommand", static (model,commandParameter, ct) => model.ChooseLocalFileCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.OpenImageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand OpenImageCommand => ReactiveCommand("OpenImageCommand", static (model,commandParameter, ct) => model.OpenImageCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.ShowImagePreviewCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand ShowImagePreviewCommand => ReactiveCommand("ShowImagePreviewCommand", static (model,commandParameter, ct) => model.ShowImagePreviewCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.CopyImageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand CopyImageCommand => ReactiveCommand("CopyImageCommand", static (model,commandParameter, ct) => model.CopyImageCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.DeleteImageCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand DeleteImageCommand => ReactiveCommand("DeleteImageCommand", static (model,commandParameter, ct) => model.DeleteImageCommand(commandParameter as System.String, ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.ClearGalleryCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand ClearGalleryCommand => ReactiveCommand("ClearGalleryCommand", static (model,commandParameter, ct) => model.ClearGalleryCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.OpenImageFolderCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand OpenImageFolderCommand => ReactiveCommand("OpenImageFolderCommand", static (model,commandParameter, ct) => model.OpenImageFolderCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.ShowAgreementCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand ShowAgreementCommand => ReactiveCommand("ShowAgreementCommand", static (model,commandParameter, ct) => model.ShowAgreementCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.CheckForUpdateCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand CheckForUpdateCommand => ReactiveCommand("CheckForUpdateCommand", static (model,commandParameter, ct) => model.CheckForUpdateCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.OpenGithubCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand OpenGithubCommand => ReactiveCommand("OpenGithubCommand", static (model,commandParameter, ct) => model.OpenGithubCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.BlogCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand BlogCommand => ReactiveCommand("BlogCommand", static (model,commandParameter, ct) => model.BlogCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.WechatGroupCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand WechatGroupCommand => ReactiveCommand("WechatGroupCommand", static (model,commandParameter, ct) => model.WechatGroupCommand(ct));

	/// <summary>
	/// Gets a commmand which relays to <see cref="MainModel.ReportIssueCommand" />
	/// </summary>
	public global::Uno.Extensions.Reactive.Commands.IAsyncCommand ReportIssueCommand => ReactiveCommand("ReportIssueCommand", static (model,commandParameter, ct) => model.ReportIssueCommand(ct));

	private sealed class ModelCommandRelay
	{
		public object model;

		internal async global::System.Threading.Tasks.ValueTask DisposeModel(global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
		{
			((dynamic)model).Dispose();
		}

		internal async global::System.Threading.Tasks.ValueTask RemoveSymbolItem(global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
		{
			((dynamic)model).RemoveSymbolItem((global::TeldeLia.Models.SymbolItem)reactive_commandParameter);
		}
	}
}
