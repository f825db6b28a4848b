/*
 * Code-behind that only loads the control's XAML through InitializeComponent.
 */
namespace TeldeLia.Presentation;

public sealed partial class Buttons : UserControl
{
    public Buttons()
    {
        InitializeComponent();
    }
}
