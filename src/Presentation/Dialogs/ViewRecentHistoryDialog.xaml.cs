/*
 * Lists recent log entries, splitting each stored value into a files line and a request, and
 * enables OK only once a row is selected. The chosen row is exposed through SelectedLog, and a
 * primary click with no selected row is cancelled so the dialog stays open.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using Microsoft.UI.Xaml.Controls;
using System.ComponentModel.Design;

using Microsoft.UI.Xaml;
using Windows.Foundation;
using Uno.Extensions;

namespace TeldeLia.Presentation.Dialogs;

public sealed partial class ViewRecentHistoryDialog : ContentDialog
{
  public class RecentLogItem 
  {
    public string Files 
    { 
      get => _files; 
      set {
        if( _files == value ) return;
        _files = value;
        // Paths are trimmed and grouped by file name, so names shared by several paths keep their
        // full paths while unique ones shrink to the name: "a/x.cs, b/x.cs, c/y.cs" becomes
        // "a/x.cs, b/x.cs, y.cs".
        List<string> filesGroups = [
          .. _files.Split([','], StringSplitOptions.RemoveEmptyEntries)
          .Select( p => p.Trim() )
          .Where( p => !string.IsNullOrWhiteSpace( p ) )
          .Select( path => new { FullPath = path, FileName = Path.GetFileName( path ) } )
          .GroupBy( x => x.FileName )
          .ToList()
          .SelectMany( group => group.Count() > 1 ? group.Select( x => x.FullPath ) : group.Select( x => x.FileName ) )];
        FilesList = filesGroups.JoinBy(", ");
      }
    }

    private string _files = string.Empty;

    public string FilesList { get; set; } = string.Empty;

    public string Request { get; set; } = string.Empty;
  }

  public RecentLogItem? SelectedLog{ get; set; }

  public ViewRecentHistoryDialog(List<(string key, string value)> recentLogs)
  {
    InitializeComponent();
    PrimaryButtonText = "OK";
    CloseButtonText = "Cancel";
    IsPrimaryButtonEnabled = false;

    XamlRoot = App.MainWindow?.Content?.XamlRoot;

    List<RecentLogItem> list = [];

    foreach( var kvp in recentLogs )
    {
      // Only the first newline splits, so the request may span lines; a value with no newline
      // becomes the request whole, with files shown as "None".
      string[] split = kvp.value.Split('\n', 2, StringSplitOptions.None);
      string files = split.Length >= 2 ? split[0] : "None";
      string request = split.Length >= 2 ? split[1] : kvp.value;
      list.Add( new RecentLogItem { Files = files, Request = request } );
    }

    RecentLogsListView.ItemsSource = list;
  }

  void RecentLogsListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
  {
    if ( RecentLogsListView.SelectedItem is RecentLogItem selected )
    {
      SelectedLog = selected;
      IsPrimaryButtonEnabled = true;
    }
  }
  private void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
  {
    if (RecentLogsListView.SelectedItem == null)
    {
      args.Cancel = true;
    }
  }
}
