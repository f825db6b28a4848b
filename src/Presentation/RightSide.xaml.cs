using System;
using System.Linq;
using TeldeLia.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Windows.Storage;
using Button = Microsoft.UI.Xaml.Controls.Button;

namespace TeldeLia.Presentation;

public sealed partial class RightSide : UserControl
{
  private BindableMainModel _model;
  
  public RightSide()
  {
    this.InitializeComponent();
    this.DataContextChanged += OnDataContextChanged;
    
    // Subscribe to InfoBar's Closing event
    var infoBars = new[]
    {
      FindName("FileSavedInfoBar") as InfoBar,
      FindName("NextStepInfoBar") as InfoBar,
      MainGrid?.FindName("MessageBar") as InfoBar
    };
    
    // FindName returns null for a name not in the tree, so missing bars are skipped rather than
    // subscribed.
    foreach (var bar in infoBars.Where(bar => bar != null))
    {
      bar.Closing += InfoBar_Closing;
    }
  }

  private void OnDiffWebViewContentChanged(object sender, EventArgs e)
  {
    _model?.Model.OnDiffWebViewContentChanged(sender, e);
  }

  private void OnDiffWebViewLoaded(object sender, EventArgs e)
  {
    _model?.Model.OnDiffWebViewLoaded(sender, e);
  }

  private void OnManualDiffWebViewContentChanged(object sender, EventArgs e)
  {
    _model?.Model.OnManualDiffWebViewContentChanged(sender, e);
  }

  private void OnManualDiffWebViewLoaded(object sender, EventArgs e)
  {
    _model?.Model.OnManualDiffWebViewLoaded(sender, e);
  }

  private void OnWorkspaceWebViewLoaded(object sender, EventArgs e)
  {
    var workspaceDiff = FindName("workspaceDiff") as TeldeLia.Components.Monaco.MonacoDiffEditor;
    var workspaceManualDiff = FindName("workspaceManualDiff") as TeldeLia.Components.Monaco.MonacoManualDiffEditor;
    _model?.Model.OnWorkspaceWebViewLoaded(sender, e, workspaceDiff, workspaceManualDiff);
  }

  private void OnWorkspaceWebViewContentChanged(object sender, EventArgs e)
  {
    _model?.Model.OnWorkspaceWebViewContentChanged(sender, e);
  }

  private void OnRequestWebViewLoaded(object sender, EventArgs e)
  {
    _model?.Model.OnRequestWebViewLoaded(sender, e);
    
  }
  
  private void OnRequestWebViewContentChanged(object sender, EventArgs e)
  {
    _model?.Model.OnRequestWebViewContentChanged(sender, e);
    
    // Check if workspace has files and update NextStepTip accordingly
    if (_model != null)
    {
      // The tip text depends on whether the workspace holds regular files, and is recomputed on
      // every request edit.
      var hasFiles = _model.Model.FileSystemService.HasRegularFiles();
      _model.NextStepTip = hasFiles ? "After entering your Request check the checkbox next to relevant files and click SEND or click SUGGEST to suggest relevant files." : "After entering your Request click SEND.";
    }
  }
  
  private async void InfoBar_Closing(InfoBar sender, InfoBarClosingEventArgs args)
  {
    // Only a close-button click on NextStepInfoBar is intercepted; other bars and other close
    // reasons close normally.
    if (sender == NextStepInfoBar && _model != null && args.Reason == InfoBarCloseReason.CloseButton)
    {
      // Cancel immediately to prevent close
      args.Cancel = true;
      
      // Then run our async operation and close it manually if successful
      if (await _model.Model.ConfirmCloseTips())
      {
        // Closing is set only after confirmation, because the event was already cancelled before
        // the await and cannot be cancelled late.
        NextStepInfoBar.IsOpen = false;
      }
    }
  }

  // When the data context is set, initialize monaco to handle events
  private async void OnDataContextChanged(FrameworkElement s, DataContextChangedEventArgs args)
  {
    try
    {
      // set up the model data the first time the context is assigned
      if (DataContext is BindableMainModel model)
      {
        // Only the first BindableMainModel is adopted; later DataContext changes leave _model and
        // the workspace untouched.
        if (_model == null)
        {
          _model = model;
          // The workspace must be initialized before the layout loads, since the saved heights are
          // read right after.
          await _model.Model.InitializeWorkspace();
          _model.Model.LoadRequestLayout();
          
          // Apply the workspace height immediately if the grid is loaded
          if (this.Content is Grid mainGrid && mainGrid.RowDefinitions.Count >= 4)
          {
            var workspaceRow = mainGrid.RowDefinitions[1];
            var requestRow = mainGrid.RowDefinitions[3];
            
            // Apply the heights from the saved layout
            workspaceRow.Height = _model.Model.WorkspaceEditHeight;
            requestRow.Height = _model.Model.RequestEditHeight;
            
          }
        }
      }
    }
    catch (Exception exception)
    {
      // async void cannot rethrow to a caller, so failures are only written to the console.
      Console.Write(exception);
    }
  }
  
  public void HandleRowResize(object sender, Microsoft.UI.Xaml.Input.ManipulationCompletedRoutedEventArgs e)
  {
    // The sender is the GridSplitter
    if (sender is CommunityToolkit.WinUI.Controls.GridSplitter splitter)
    {
      // Get the Grid that contains the splitter
      var parentGrid = splitter.Parent as Grid;
      // Row indices assume the four-row layout: workspace at 1, splitter at 2, request at 3.
      if (parentGrid != null && parentGrid.RowDefinitions.Count >= 4)
      {
        var workspaceRow = parentGrid.RowDefinitions[1];
        var requestRow = parentGrid.RowDefinitions[3];
        
        // Determine which row was resized based on the GridSplitter position
        var gridRow = splitter.GetValue(Grid.RowProperty);
        
        // Update the corresponding height in the model
        if (_model != null)
        {
          // Grid.RowProperty comes back boxed, so Equals compares it against the int 2; only the
          // splitter in row 2 saves a height, and only the request row's.
          if (gridRow.Equals(2)) // Request edit area (between Workspace and the bottom)
          {
            _model.Model.RequestEditHeight = requestRow.Height;
            // Save the layout after updating the height
            _model.Model.SaveRequestHeight(requestRow);
          }
        }
      }
    }
  }
}
