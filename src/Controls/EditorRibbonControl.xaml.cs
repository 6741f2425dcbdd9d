/*
 * Code-behind for a ribbon user control that only loads the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Flipbook.Controls
{
    public partial class EditorRibbonControl : System.Windows.Controls.UserControl
    {
        public EditorRibbonControl()
        {
            this.InitializeComponent();
        }      
    }
}
