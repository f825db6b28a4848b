/*
 * Builds modal dialogs for a token-limit notice, a token-use confirmation and a recent-log picker,
 * and keeps the Save, Next and Back buttons, the step tip and the file-name label in step with the
 * review position in the diff service. UpdateButtons reads whether the review sits before the
 * first change, after the last, or on a change, and sets the buttons and tip to match.
 * UpdateFileNameLabel joins three dirty flags into one asterisk suffix. Each inline-built dialog
 * takes the main window's XamlRoot, which a ContentDialog needs before it can be shown.
 */
#pragma warning disable CS8305 // Type is for evaluation purposes only and is subject to change or removal in future updates.
#pragma warning disable CS8321
#pragma warning disable CS8625

using Anthropic;
using HtmlAgilityPack;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using TeldeLia.Models;
using TeldeLia.Presentation.Dialogs;
using TeldeLia.Services;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;

namespace TeldeLia.Presentation
{
    [Microsoft.UI.Xaml.Data.Bindable]
    [ReactiveBindable(typeof(MainModel))]
    [CreateNewOnMetadataUpdate]
    public partial record MainModel
    {
        public enum EditorMode { Standard, AutoDiff, ManualDiff }

        /// <summary>
        /// The message is built from Runs plus a Hyperlink inside one TextBlock so that the link
        /// can be clicked within the dialog. There is only an Ok button, so the dialog result is
        /// not read.
        /// </summary>
        private static async Task ShowTokenLimitReachedDialog(int ccModeRemainingLimit)
        {
            var textBlock = new TextBlock();
            textBlock.Inlines.Add(new Run
            {
                Text = "Your token allocation has been consumed. You have " + StringHelper.FormatNumberWithK(ccModeRemainingLimit) + " tokens available.\nPlease see "
            });

            var link = new Hyperlink();
            link.Inlines.Add(new Run { Text = "token usage." });
            link.NavigateUri = new Uri("https://www.product-site.example/usage");
            textBlock.Inlines.Add(link);

            var dialog = new ContentDialog
            {
                Title = "Token low limit",
                Content = textBlock,
                PrimaryButtonText = "Ok",
                XamlRoot = App.MainWindow?.Content.XamlRoot
            };

            await dialog.ShowAsync();
        }

        /// <summary>
        /// Enter picks Proceed because it is the default button. Cancel, Escape or any other close
        /// gives a result other than Primary, so the method returns false.
        /// </summary>
        private static async Task<bool> ConfirmTokenUsage(long tokenCount, int ccModeRemainingLimit)
        {
            var textBlock = new TextBlock();
            textBlock.Inlines.Add(new Run
            {
                Text = $"This request will use an estimated {StringHelper.FormatNumberWithK(tokenCount)} tokens from {StringHelper.FormatNumberWithK(ccModeRemainingLimit)} available.\nSee "
            });

            var link = new Hyperlink();
            link.Inlines.Add(new Run { Text = "reducing token usage in the Tips section." });
            link.NavigateUri = new Uri("https://www.product-site.example/docs");
            textBlock.Inlines.Add(link);

            textBlock.Inlines.Add(new Run { Text = "\nTo adjust this advisory see settings.\n\nProceed?" });

            var dialog = new ContentDialog
            {
                Title = "Confirm",
                Content = textBlock,
                PrimaryButtonText = "Proceed",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Primary,
                XamlRoot = App.MainWindow?.Content.XamlRoot
            };

            var result = await dialog.ShowAsync();
            return result == ContentDialogResult.Primary;
        }

        /// <summary>
        /// The selection is read only when the primary button closed the dialog; any other close
        /// returns null, even if a row was selected.
        /// </summary>
        private static async Task<ViewRecentHistoryDialog.RecentLogItem?> ShowRecentHistoryDialog(List<(string, string)> recentLogs)
        {
            var dialog = new ViewRecentHistoryDialog(recentLogs);
            var result = await dialog.ShowAsync();
            return result == ContentDialogResult.Primary ? dialog.SelectedLog : null;
        }

        public async Task UpdateButtons()
        {
            // At the start there is nothing to save or step back to, so only Next is enabled.
            if (_diffService.BeforeFirstChange)
            {
                await EnableSaveButton(false);
                await EnableNextButton(true);
                await EnableBackButton(false);
                NextStepTip = "Review the response and click NEXT to see the first code change.";
            }
            else if (_diffService.AfterLastChange)
            {
                // Past the last change only Back stays enabled, so the user can revisit earlier
                // changes.
                await EnableSaveButton(false);
                await EnableNextButton(false);
                await EnableBackButton(true);
                NextStepTip = "Click BUILD to prepare to run your app. Or enter a new Request.";
            }
            else
            {
                bool enableSave = false;
                var currentChange = _diffService.GetCurrentChange();
                if (currentChange != null)
                {
                    // Save is enabled when the change is not yet saved or either diff editor holds
                    // edits. Because || short-circuits, the dirty flags are awaited only when the
                    // earlier tests are false. A null change leaves Save disabled.
                    enableSave = currentChange.Status != CodeChangeStatus.Saved
                        || await IsDiffDirty
                        || await IsManualDiffDirty;
                }

                await EnableSaveButton(enableSave);
                await EnableNextButton(true);
                await EnableBackButton(true);
                NextStepTip = "Click SAVE or NEXT or BACK to review.";
            }
        }

        private async Task UpdateFileNameLabel()
        {
            bool isDirty = await IsDirty;
            bool isDiffDirty = await IsDiffDirty;
            bool isManualDiffDirty = await IsManualDiffDirty;

            string label = Path.GetFileName(CurrentSelectedFileName);
            // The single | is harmless here because all three flags are already awaited. For
            // example, any true flag turns "Main.cs" into "Main.cs*".
            if (isDirty | isDiffDirty | isManualDiffDirty)
            {
                label += "*";
            }

            await FileNameLabel.SetAsync(label);
        }
    }
}
