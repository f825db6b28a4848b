using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using global::System;
using global::System.Linq;
using global::System.Threading;
using global::Uno.Extensions;
using global::Uno.Extensions.Navigation.Regions;
using global::Uno.Extensions.Reactive.Bindings;
using global::Uno.Extensions.Reactive.Sources;
using global::Uno.Extensions.Reactive.UI;
using TeldeLia.Engine;
namespace TeldeLia.Presentation
{
    [global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(MainModel))]
    [GeneratedCode("ViewModelGenTool_2", "2")]
    public partial class BindableMainModel : BindableViewModelBase
    {
        partial void AdditionalInitializeBindableCommands()
        {
            dynamic model = this.model;
            this.OnBrowse = AddReactiveCommand(this.model.OnBrowse, "OnBrowse");
            this.OnClean = AddReactiveCommand(this.model.OnClean, "OnClean");
            this.OnOpen = AddReactiveCommand(this.model.OnOpen, "OnOpen");
            this.OnCopy = AddReactiveCommand(this.model.OnCopy, "OnCopy");
            this.OnPrepare = AddReactiveCommand(this.model.OnPrepare, "OnPrepare");
            this.OnApply = AddReactiveCommand(this.model.OnApply, "OnApply");
            this.OnDebug = AddReactiveCommand(this.model.OnDebug, "OnDebug");
            this.OnDebugDiff = AddReactiveCommand(async reactive_commandParameter => await model.OnDebugDiff(), "OnDebugDiff");
            this.OnDebugManualDiff = AddReactiveCommand(async reactive_commandParameter => await model.OnDebugManualDiff(), "OnDebugManualDiff");
            this.OnListFiles = AddReactiveCommand(async reactive_commandParameter => await model.OnListFiles(), "OnListFiles");
            this.OnCommit = AddReactiveCommand(this.model.OnCommit, "OnCommit");
            this.OnClose = AddReactiveCommand(this.model.OnClose, "OnClose");
            this.OnSetting = AddReactiveCommand(this.model.OnSetting, "OnSetting");
        }
    }
}
