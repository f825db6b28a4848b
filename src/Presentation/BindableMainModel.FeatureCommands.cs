/*
 * Exposes four async commands on the bindable wrapper, each awaiting a call on the object held in
 * model. Because model is dynamic, these calls bind at run time, so the compiler does not check
 * the target methods' names or signatures.
 */
using System;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Localization;

namespace TeldeLia.Presentation
{
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
    [global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::TeldeLia.Presentation.MainModel))]
    public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        /// <summary>
        /// If the held object lacks a called method, a RuntimeBinderException is thrown when the
        /// command runs, not at compile time.
        /// </summary>
        private dynamic model;

        #region History feature command implementations

        public async global::System.Threading.Tasks.ValueTask ShowHistoryFolder()
            => await model.OnShowHistoryFolder();

        #endregion

        #region Selections feature command implementations

        public async global::System.Threading.Tasks.ValueTask ClearSelections()
            => await model.OnClearSelections();

        #endregion

        #region Versions feature command implementations

        /// <summary>
        /// Calls OnVersionRestore; the model method's name differs from this command's.
        /// </summary>
        public async global::System.Threading.Tasks.ValueTask LoadVersionState()
            => await model.OnVersionRestore();

        #endregion

        #region Build feature command implementations

        public async global::System.Threading.Tasks.ValueTask HandleBuild()
            => await model.HandleBuild();

        #endregion
    }
}
