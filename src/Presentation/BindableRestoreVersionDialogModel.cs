/*
 * Wraps RestoreVersionDialogModel for binding. Snapshots and SelectedSnapshot are each a Bindable
 * built over the model's property of the same name, so the view's reads and writes pass through
 * GetValue and SetValue. The constructor puts this object into the model's SourceContext before it
 * creates the bindables, which ties them to the model's reactive scope.
 */
namespace TeldeLia.Presentation;

/// <summary>
/// A bindable implementation of <see cref="RestoreVersionDialogModel"/>: the snapshot list and the
/// selected snapshot as two-way bindables.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::TeldeLia.Presentation.RestoreVersionDialogModel))]
public partial class BindableRestoreVersionDialogModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IList<global::TeldeLia.Presentation.Snapshot>> _snapshots;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::TeldeLia.Presentation.Snapshot> _selectedSnapshot;

    public BindableRestoreVersionDialogModel(global::TeldeLia.Presentation.RestoreVersionDialogModel model)
    {
        // This comes first, so that the Property calls below run in the model's context.
        global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model));
        Model = model;
        _snapshots = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IList<global::TeldeLia.Presentation.Snapshot>>(Property<global::System.Collections.Generic.IList<global::TeldeLia.Presentation.Snapshot>>("Snapshots", model.Snapshots));
        _selectedSnapshot = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::TeldeLia.Presentation.Snapshot>(Property<global::TeldeLia.Presentation.Snapshot>("SelectedSnapshot", model.SelectedSnapshot));
    }

    /// <summary>
    /// The dialog model that the INavigator registration in App passes in.
    /// </summary>
    public global::TeldeLia.Presentation.RestoreVersionDialogModel Model { get; }

    public global::System.Collections.Generic.IList<global::TeldeLia.Presentation.Snapshot> Snapshots
    {
        get => _snapshots.GetValue();
        set => _snapshots.SetValue(value);
    }

    public global::TeldeLia.Presentation.Snapshot SelectedSnapshot
    {
        get => _selectedSnapshot.GetValue();
        set => _selectedSnapshot.SetValue(value);
    }
}
