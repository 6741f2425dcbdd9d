namespace Flipbook.Controls
{
    public partial class CanvasSubsetControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Loads the XAML that lists the pages of the book.
        /// </summary>
        public CanvasSubsetControl()
        {
            this.InitializeComponent();
        }
    }
}
