using Microsoft.UI.Xaml.Controls;
using System.ComponentModel.Design;

using Microsoft.UI.Xaml;
using Windows.Foundation;

namespace TeldeLia.Presentation.Dialogs;

public sealed partial class CreateNewProjectDialog : ContentDialog
{
  public CreateNewProjectDialog()
  {
    // Loads the XAML layout and its controls.
    InitializeComponent();
  }
}
