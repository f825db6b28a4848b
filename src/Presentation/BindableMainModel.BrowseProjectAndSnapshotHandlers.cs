namespace TeldeLia.Presentation;

/// <summary>
/// Bindable presentation model for <see cref="MainModel"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::TeldeLia.Presentation.MainModel))]
public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{

    /// <summary>
    /// Invokes the <see cref="TeldeLia.Presentation.MainModel.OnBrowse"/> method.
    /// </summary>
	public async global::System.Threading.Tasks.ValueTask OnBrowse()
	{
		// The cast to dynamic binds the call at run time, so a rename or signature change on the
		// model is not caught at compile time and fails only when the button is pressed.
		await ((dynamic)this.model).OnBrowse();
	}

    /// <summary>
    /// Invokes the <see cref="TeldeLia.Presentation.MainModel.onCreateNewProject"/> method.
    /// </summary>
	public async global::System.Threading.Tasks.ValueTask onCreateNewProject()
	{
		// The lower-case name must match the model's method exactly, because dynamic lookup is
		// case-sensitive.
		await ((dynamic)this.model).onCreateNewProject();
	}

    /// <summary>
    /// Invokes the <see cref="TeldeLia.Presentation.MainModel.OnVersionSnapshot"/> method.
    /// </summary>
	public async global::System.Threading.Tasks.ValueTask OnVersionSnapshot()
	{
		// Awaiting keeps the UI thread free while the snapshot runs.
		await ((dynamic)this.model).OnVersionSnapshot();
	}

}
