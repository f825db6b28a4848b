/*
 * Exposes operations of MainModel to data binding as ICommand properties on the partial
 * BindableMainModel class. Each property passes the base GetOrCreateCommand a factory that takes a
 * model and returns an asynchronous delegate of a command parameter and a cancellation token. That
 * delegate either ignores the parameter or casts it to the type the model method takes, then calls
 * the method. Most factories receive the model typed as MainModel, while a group near the end
 * types it as dynamic, so those calls are bound at run time. No fields are declared in this part
 * of the class; the model reaches each factory only as its argument.
 */
namespace TeldeLia.Presentation
{
    partial class BindableMainModel
    {
        /// <summary>
        /// Every property here has the shape shown by this one. It is an expression-bodied getter,
        /// so each read of the property calls GetOrCreateCommand again with a new factory lambda,
        /// and whether repeated reads return one command instance is decided by that base method.
        /// The command parameter is not used, and the cancellation token is not passed to the
        /// model, so cancelling the command does not reach OnRun once it has started.
        /// </summary>
        public global::System.Windows.Input.ICommand OnRunCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnRun());

        /// <summary>
        /// Any CommandParameter set in the view is dropped here, as in every parameterless command,
        /// so OnWebsite behaves the same whatever the binding passes.
        /// </summary>
        public global::System.Windows.Input.ICommand OnWebsiteCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnWebsite());

        public global::System.Windows.Input.ICommand OnDocsCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnDocs());

        public global::System.Windows.Input.ICommand OnReportIssueCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnReportIssue());

        /// <summary>
        /// OnCheckForUpdates is awaited inside the delegate, so an exception it throws surfaces in
        /// the delegate's task, not at the point where the command was invoked.
        /// </summary>
        public global::System.Windows.Input.ICommand OnCheckForUpdatesCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnCheckForUpdates());

        /// <summary>
        /// The model method called here is itself named OnLicenseCommand, so this property has the
        /// same name as the method it calls; a search for one name finds both.
        /// </summary>
        public global::System.Windows.Input.ICommand OnLicenseCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnLicenseCommand());

        public global::System.Windows.Input.ICommand OnShowConfigFolderCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnShowConfigFolder());

        public global::System.Windows.Input.ICommand OnSupportSnapshotCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnSupportSnapshot());

        public global::System.Windows.Input.ICommand OnAboutCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnAbout());

        /// <summary>
        /// OnRestart is a separate model method from HandleRestart, which HandleRestartCommand
        /// calls further down; a view must bind to whichever of the two it needs.
        /// </summary>
        public global::System.Windows.Input.ICommand OnRestartCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnRestart());

        /// <summary>
        /// OnDebugDiff and OnDebugManualDiff below are exposed as two independent commands with no
        /// shared parameter, so the view chooses between them by binding alone.
        /// </summary>
        public global::System.Windows.Input.ICommand OnDebugDiffCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnDebugDiff());

        public global::System.Windows.Input.ICommand OnDebugManualDiffCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnDebugManualDiff());

        public global::System.Windows.Input.ICommand OnListFilesCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnListFiles());

        /// <summary>
        /// UpdateElapsedTime takes a nullable TimeSpan, so this command accepts a parameter that is
        /// either absent or a TimeSpan.
        /// </summary>
        public global::System.Windows.Input.ICommand UpdateElapsedTimeCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // Casting to TimeSpan? turns a null parameter into a value whose HasValue
                        // is false, and unboxes a boxed TimeSpan such as one minute into a value.
                        // Anything else, for example the string "00:01:00" written in markup,
                        // throws InvalidCastException before UpdateElapsedTime is reached. Because
                        // the throw happens inside an async lambda, it ends up in the delegate's
                        // task.
                        var typedParameter = (global::System.Nullable<global::System.TimeSpan>)reactive_commandParameter;

                        await model.UpdateElapsedTime(typedParameter);
                    });

        public global::System.Windows.Input.ICommand UpdateSelectedTokensCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.UpdateSelectedTokens());

        public global::System.Windows.Input.ICommand UpdateMessageCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // A string cast lets null through unchanged, so UpdateMessage must cope
                        // with null. A parameter of any other type, such as a boxed int 5, throws
                        // InvalidCastException here instead of being converted to text.
                        var typedParameter = (string)reactive_commandParameter;

                        await model.UpdateMessage(typedParameter);
                    });

        public global::System.Windows.Input.ICommand UpdateFileNameCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // The same string rule as UpdateMessageCommand applies: null passes and
                        // non-strings throw.
                        var typedParameter = (string)reactive_commandParameter;

                        await model.UpdateFileName(typedParameter);
                    });

        public global::System.Windows.Input.ICommand UpdateStatusCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // UpdateStatus receives exactly the object bound as the parameter, cast to
                        // string with no trimming or formatting in between.
                        var typedParameter = (string)reactive_commandParameter;

                        await model.UpdateStatus(typedParameter);
                    });

        public global::System.Windows.Input.ICommand UpdateStepCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // This is an unboxing conversion, so only a boxed Int32 succeeds. For
                        // example, a boxed 3 works. A boxed long 3L or the markup string "3"
                        // throws InvalidCastException, and a null parameter throws
                        // NullReferenceException.
                        var typedParameter = (int)reactive_commandParameter;

                        await model.UpdateStep(typedParameter);
                    });

        /// <summary>
        /// ICommand.Execute returns void, so the total that GetTotalBytesInSelectedFiles computes
        /// cannot reach whoever executes this command. Only effects that the model applies to its
        /// own state are visible.
        /// </summary>
        public global::System.Windows.Input.ICommand GetTotalBytesInSelectedFilesCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.GetTotalBytesInSelectedFiles());

        /// <summary>
        /// InitializeWorkspace and CheckVersion below take no parameter, so they can be bound to
        /// any trigger without a CommandParameter.
        /// </summary>
        public global::System.Windows.Input.ICommand InitializeWorkspaceCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.InitializeWorkspace());

        public global::System.Windows.Input.ICommand CheckVersionCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.CheckVersion());

        /// <summary>
        /// Dispose is called directly, not awaited, so the delegate's work is finished when Dispose
        /// returns. An exception from Dispose is captured in the delegate's task rather than thrown
        /// to the invoker.
        /// </summary>
        public global::System.Windows.Input.ICommand DisposeCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                model.Dispose());

        public global::System.Windows.Input.ICommand HandlePrepCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandlePrep());

        public global::System.Windows.Input.ICommand OnOpenRecentProjectCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // The cast to object is an identity conversion, so any value, including
                        // null, reaches OnOpenRecentProject unchanged; any type checking is left
                        // to that method.
                        var typedParameter = (object)reactive_commandParameter;

                        await model.OnOpenRecentProject(typedParameter);
                    });

        public global::System.Windows.Input.ICommand OnParseFilesFromRequestCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnParseFilesFromRequest());

        public global::System.Windows.Input.ICommand OnRecentCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnRecent());

        public global::System.Windows.Input.ICommand ParseClassesFromFilesCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // This is a reference conversion, not a copy. A string[] or List<string>
                        // passes as the same object, so the model enumerates the caller's own
                        // collection, and null passes as null. A List<object> throws
                        // InvalidCastException even if it holds only strings, because
                        // IEnumerable<object> does not convert to IEnumerable<string>.
                        var typedParameter = (global::System.Collections.Generic.IEnumerable<string>)reactive_commandParameter;

                        await model.ParseClassesFromFiles(typedParameter);
                    });

        public global::System.Windows.Input.ICommand ParseFunctionsFromFilesCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // ParseFunctionsFromFiles takes the same parameter type as
                        // ParseClassesFromFiles, so one bound file list can serve both commands.
                        // It follows the same rules: no copy is made, null passes, and non-string
                        // sequences throw.
                        var typedParameter = (global::System.Collections.Generic.IEnumerable<string>)reactive_commandParameter;

                        await model.ParseFunctionsFromFiles(typedParameter);
                    });

        public global::System.Windows.Input.ICommand HandleRestartCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleRestart());

        public global::System.Windows.Input.ICommand HandleRunCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleRun());

        public global::System.Windows.Input.ICommand HandleSaveCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSave());

        public global::System.Windows.Input.ICommand HandleSaveDiffCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSaveDiff());

        /// <summary>
        /// HandleSaveWorkspace and SaveWorkspace on the next property are separate model methods,
        /// each exposed as its own command.
        /// </summary>
        public global::System.Windows.Input.ICommand HandleSaveWorkspaceCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSaveWorkspace());

        public global::System.Windows.Input.ICommand SaveWorkspaceCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.SaveWorkspace());

        /// <summary>
        /// RetainUnsavedChanges takes nothing from the view, so what it keeps is decided by the
        /// model's own state when the command runs.
        /// </summary>
        public global::System.Windows.Input.ICommand RetainUnsavedChangesCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.RetainUnsavedChanges());

        /// <summary>
        /// The five Send commands from here on each call a distinct model method and take no
        /// parameter, so the mode of sending is chosen by which command is bound, not by a
        /// CommandParameter.
        /// </summary>
        public global::System.Windows.Input.ICommand HandleSendNormalCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSendNormal());

        public global::System.Windows.Input.ICommand HandleSendSymbolsCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSendSymbols());

        public global::System.Windows.Input.ICommand HandleSendSummaryCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSendSummary());

        public global::System.Windows.Input.ICommand HandleSendParallelCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSendParallel());

        public global::System.Windows.Input.ICommand HandleSendSuggestCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSendSuggest());

        /// <summary>
        /// HandleNavigateNext and HandleNavigateBack are exposed as two commands rather than one
        /// command with a direction parameter.
        /// </summary>
        public global::System.Windows.Input.ICommand HandleNavigateNextCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleNavigateNext());

        public global::System.Windows.Input.ICommand HandleNavigateBackCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleNavigateBack());

        /// <summary>
        /// UpdateButtons is awaited like the other handlers, so the delegate completes only after
        /// the model finishes the update.
        /// </summary>
        public global::System.Windows.Input.ICommand UpdateButtonsCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.UpdateButtons());

        public global::System.Windows.Input.ICommand HandleSuggestPostProcessCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSuggestPostProcess());

        /// <summary>
        /// HandleSaveSuggestionFileList takes no parameter; the list it saves is whatever the model
        /// holds when the command runs.
        /// </summary>
        public global::System.Windows.Input.ICommand HandleSaveSuggestionFileListCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSaveSuggestionFileList());

        public global::System.Windows.Input.ICommand FilterSymbolFilesCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // A reference cast to SymbolItem lets null through and throws
                        // InvalidCastException for any other item type, such as a FileItem.
                        var typedParameter = (global::TeldeLia.Models.SymbolItem)reactive_commandParameter;

                        await model.FilterSymbolFiles(typedParameter);
                    });

        public global::System.Windows.Input.ICommand RemoveSymbolItemCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        var typedParameter = (global::TeldeLia.Models.SymbolItem)reactive_commandParameter;

                        // RemoveSymbolItem is called as a statement and not awaited, so the
                        // delegate finishes as soon as the call returns, and any value the method
                        // returns is discarded.
                        model.RemoveSymbolItem(typedParameter);
                    });

        public global::System.Windows.Input.ICommand HandleSettingsCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleSettings());

        public global::System.Windows.Input.ICommand ShowInputHistoryPathCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.ShowInputHistoryPath());

        /// <summary>
        /// ClearWorkspace and AppendWorkspacePlainText on the next property are separate commands,
        /// so clearing and appending are bound independently.
        /// </summary>
        public global::System.Windows.Input.ICommand ClearWorkspaceCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.ClearWorkspace());

        public global::System.Windows.Input.ICommand AppendWorkspacePlainTextCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // A null parameter reaches AppendWorkspacePlainText as null; a non-string
                        // parameter throws InvalidCastException.
                        var typedParameter = (string)reactive_commandParameter;

                        await model.AppendWorkspacePlainText(typedParameter);
                    });

        /// <summary>
        /// From here to GetSelectedFilesCommand the factory types the model as dynamic, so each
        /// member call is bound when the command executes. A missing or misnamed member throws
        /// RuntimeBinderException at that point, inside the delegate, rather than failing at build
        /// time.
        /// </summary>
        public global::System.Windows.Input.ICommand HandleFileViewClickCommand => base.GetOrCreateCommand<dynamic>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        var typedParameter = (global::TeldeLia.Models.FileSystemItem)reactive_commandParameter;

                        // HandleFileViewClick is called without await and its result is discarded.
                        // If it returns a task, the delegate does not wait for that task to
                        // finish.
                        model.HandleFileViewClick(typedParameter);
                    });

        /// <summary>
        /// Awaiting a dynamic result is resolved at run time. If the bound method returns something
        /// that is not awaitable, the await throws when the command executes.
        /// </summary>
        public global::System.Windows.Input.ICommand ClearFileViewItemsCommand => base.GetOrCreateCommand<dynamic>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.ClearFileViewItems());

        public global::System.Windows.Input.ICommand SelectedFilesViewClearResultsCommand => base.GetOrCreateCommand<dynamic>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.SelectedFilesViewClearResults());

        public global::System.Windows.Input.ICommand SearchViewClearResultsCommand => base.GetOrCreateCommand<dynamic>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.SearchViewClearResults());

        /// <summary>
        /// HandleShowSearchViewSettings is bound dynamically like its neighbours, so its signature
        /// is checked only when the command runs.
        /// </summary>
        public global::System.Windows.Input.ICommand HandleShowSearchViewSettingsCommand => base.GetOrCreateCommand<dynamic>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleShowSearchViewSettings());

        public global::System.Windows.Input.ICommand RemoveSelectedFileCommand => base.GetOrCreateCommand<dynamic>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // The cast to FileItem is checked statically even though the call after it
                        // is dynamic, so a wrong parameter type fails here with
                        // InvalidCastException.
                        var typedParameter = (global::TeldeLia.Models.FileItem)reactive_commandParameter;

                        model.RemoveSelectedFile(typedParameter);
                    });

        public global::System.Windows.Input.ICommand GetSelectedFilesCommand => base.GetOrCreateCommand<dynamic>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // GetSelectedFiles is called for its effect only; whatever it returns is
                        // dropped, and the command parameter is ignored.
                        model.GetSelectedFiles();
                    });

        /// <summary>
        /// From here on the factory is again typed as MainModel, so ShowFileInEditor is checked at
        /// build time. It takes the same FileSystemItem type that HandleFileViewClickCommand
        /// accepts.
        /// </summary>
        public global::System.Windows.Input.ICommand ShowFileInEditorCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        var typedParameter = (global::TeldeLia.Models.FileSystemItem)reactive_commandParameter;

                        await model.ShowFileInEditor(typedParameter);
                    });

        public global::System.Windows.Input.ICommand SetWorkspaceFileTextCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // SetWorkspaceFileText receives the bound string as is; the command does
                        // not check it for null or emptiness.
                        var typedParameter = (string)reactive_commandParameter;

                        await model.SetWorkspaceFileText(typedParameter);
                    });

        /// <summary>
        /// As with the other getters, the text that GetWorkspaceText produces is not returned
        /// through ICommand.
        /// </summary>
        public global::System.Windows.Input.ICommand GetWorkspaceTextCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.GetWorkspaceText());

        public global::System.Windows.Input.ICommand SetEditorThemeCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // The theme name is passed on as a plain string, and any validation of its
                        // value is left to SetEditorTheme.
                        var typedParameter = (string)reactive_commandParameter;

                        await model.SetEditorTheme(typedParameter);
                    });

        public global::System.Windows.Input.ICommand SetRequestEditorThemeCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // SetRequestEditorTheme uses the same string-only parameter rule as
                        // SetEditorTheme but is a separate command, so the two editors' themes are
                        // set independently.
                        var typedParameter = (string)reactive_commandParameter;

                        await model.SetRequestEditorTheme(typedParameter);
                    });

        public global::System.Windows.Input.ICommand SetTabSpacesCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // This is the same Int32 unboxing rule as UpdateStepCommand. For example,
                        // a boxed double 4.0 from a numeric control throws InvalidCastException;
                        // only a boxed int such as 4 works.
                        var typedParameter = (int)reactive_commandParameter;

                        await model.SetTabSpaces(typedParameter);
                    });

        public global::System.Windows.Input.ICommand SetFontSizeCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // A font size must arrive as a boxed int. A value such as 14.5 boxed as
                        // double, or the string "14", throws before SetFontSize runs.
                        var typedParameter = (int)reactive_commandParameter;

                        await model.SetFontSize(typedParameter);
                    });

        /// <summary>
        /// SetWorkspaceLanguage and SetWorkspaceLanguageById both take a string and are two
        /// separate commands, so a binding must call the one that matches the form of its value.
        /// </summary>
        public global::System.Windows.Input.ICommand SetWorkspaceLanguageCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        var typedParameter = (string)reactive_commandParameter;

                        await model.SetWorkspaceLanguage(typedParameter);
                    });

        public global::System.Windows.Input.ICommand SetWorkspaceLanguageByIdCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        var typedParameter = (string)reactive_commandParameter;

                        await model.SetWorkspaceLanguageById(typedParameter);
                    });

        /// <summary>
        /// HandleWorkspaceSearch takes no parameter; the search input comes from the model's state
        /// rather than from the command.
        /// </summary>
        public global::System.Windows.Input.ICommand HandleWorkspaceSearchCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleWorkspaceSearch());

        public global::System.Windows.Input.ICommand SetEditorOptionsCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // The options string is passed through unchanged, and any parsing of it
                        // happens inside SetEditorOptions.
                        var typedParameter = (string)reactive_commandParameter;

                        await model.SetEditorOptions(typedParameter);
                    });

        public global::System.Windows.Input.ICommand HighlightTextCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // HighlightText receives the bound string directly; null passes through to
                        // the model.
                        var typedParameter = (string)reactive_commandParameter;

                        await model.HighlightText(typedParameter);
                    });

        public global::System.Windows.Input.ICommand SetDiffEditorThemeCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        var typedParameter = (string)reactive_commandParameter;

                        await model.SetDiffEditorTheme(typedParameter);
                    });

        /// <summary>
        /// SetDiffEditorLayout takes the layout as a string, and a non-string parameter throws
        /// InvalidCastException here.
        /// </summary>
        public global::System.Windows.Input.ICommand SetDiffEditorLayoutCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        var typedParameter = (string)reactive_commandParameter;

                        await model.SetDiffEditorLayout(typedParameter);
                    });

        /// <summary>
        /// The modified text is not returned through ICommand. The same applies to
        /// GetManualDiffModifiedText below.
        /// </summary>
        public global::System.Windows.Input.ICommand GetDiffModifiedTextCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.GetDiffModifiedText());

        public global::System.Windows.Input.ICommand GetManualDiffModifiedTextCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.GetManualDiffModifiedText());

        /// <summary>
        /// OnScriptTest and OnManualDiffScriptTest on the next property are separate commands for
        /// the two diff paths, and neither takes a parameter.
        /// </summary>
        public global::System.Windows.Input.ICommand OnScriptTestCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnScriptTest());

        public global::System.Windows.Input.ICommand OnManualDiffScriptTestCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.OnManualDiffScriptTest());

        public global::System.Windows.Input.ICommand HandleShowMissingSummaryCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.HandleShowMissingSummary());

        /// <summary>
        /// EstimateTokensPerCall and EstimateTokens below are exposed separately, and neither takes
        /// a parameter or returns a value through the command.
        /// </summary>
        public global::System.Windows.Input.ICommand EstimateTokensPerCallCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.EstimateTokensPerCall());

        public global::System.Windows.Input.ICommand EstimateTokensCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                await model.EstimateTokens());

        public global::System.Windows.Input.ICommand CheckTokenCountCommand => base.GetOrCreateCommand<global::TeldeLia.Presentation.MainModel>(model =>
            async (reactive_commandParameter, reactive_ct) =>
                    {
                        // This unboxing accepts only a boxed Int64. For example, 4096L works,
                        // while a boxed int 4096 throws InvalidCastException and a null parameter
                        // throws NullReferenceException, all inside the delegate's task before
                        // CheckTokenCount runs.
                        var typedParameter = (long)reactive_commandParameter;

                        await model.CheckTokenCount(typedParameter);
                    });
    }
}
