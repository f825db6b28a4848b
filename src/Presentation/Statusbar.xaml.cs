using Microsoft.Extensions.DependencyInjection;
using TeldeLia.Services.Interfaces;
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using TeldeLia.Models;
using TeldeLia.Presentation.Models;

namespace TeldeLia.Presentation;

public sealed partial class Statusbar : UserControl
{
    /// <summary>
    /// Set while a selection change is handled, so the event is not re-entered.
    /// </summary>
    private bool _isHandlingSelection;

    public Statusbar()
    {
        this.InitializeComponent();
        this.DataContextChanged += Statusbar_DataContextChanged;
        LLMDropdown.SelectionChanged += LLMDropdown_SelectionChanged;
    }

    private void Statusbar_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
    {
    }

    // Helper method to check if a model is CC default
    private bool IsModelCCDefault(LLMModel model)
    {
        return model?.Code == "cc_mode";
    }

    // Helper method to check if a model is valid for use
    private bool IsModelValid(LLMModel model)
    {
        // The cc_mode model never needs an API key.
        if (IsModelCCDefault(model)) return true;

        // As the providers do (LLMBase.GetApiKey): the setting names the environment variable.
        var apiKey = System.Environment.GetEnvironmentVariable(
            App.Host.Services.GetRequiredService<ISettingsService>().GetSetting<string>(model.ApiKeySettingKey));
        return !string.IsNullOrEmpty(apiKey);
    }

    private void LLMDropdown_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_isHandlingSelection) return;

        try
        {
            _isHandlingSelection = true;

            // Skips the first selection and clearing, since there is no previous item to restore
            // or no new item to check.
            if (e.RemovedItems.Count == 0 || e.AddedItems.Count == 0) return;

            var previousModel = e.RemovedItems[0] as LLMModel;
            var newModel = e.AddedItems[0] as LLMModel;

            // If both the previous and the new model are the CC default, allow it
            if (IsModelCCDefault(previousModel) && IsModelCCDefault(newModel))
            {
                return;
            }

            // Revert if selecting an invalid model (no API key)
            if (!IsModelValid(newModel))
            {
                // Setting SelectedItem here raises SelectionChanged again; the
                // _isHandlingSelection guard makes that nested call return at once, so the revert
                // is not checked again.
                LLMDropdown.SelectedItem = previousModel;
            }
        }
        finally
        {
            _isHandlingSelection = false;
        }
    }
}
