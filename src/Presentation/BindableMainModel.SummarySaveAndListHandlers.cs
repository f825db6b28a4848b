/*
 * Passes four actions to the model field, each by awaiting the model method of the same name with
 * no arguments and adding no work of its own.
 */
using System.CodeDom.Compiler;
using global::System;
using global::System.Linq;
using global::System.Threading.Tasks;
using Uno.Extensions.Reactive;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Windows.Input;
using Microsoft.UI.Xaml;
using TeldeLia;
using TeldeLia.Presentation.Messages;
using Uno.Extensions.Localization;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
namespace TeldeLia.Presentation
{
	[Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(MainModel))]
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
	public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		/// <summary>
		/// The returned ValueTask completes only when the model's task does, so any exception from
		/// the model reaches the caller.
		/// </summary>
		private async ValueTask OnSummary()
		{
			await model.OnSummary();
		}

		private async ValueTask OnShowMissingSummary()
		{
			await model.OnShowMissingSummary();
		}

		private async ValueTask OnSave()
		{
			await model.OnSave();
		}

		/// <summary>
		/// Like the other three, it returns no result and does no filtering here.
		/// </summary>
		private async ValueTask OnListFilteredFiles()
		{
			await model.OnListFilteredFiles();
		}

	}
}
