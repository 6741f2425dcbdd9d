namespace Flipbook.ViewModels
{
    /// <summary>
    /// One page of the book, drawn by the CanvasViewModel template in App.xaml.
    /// </summary>
    public class CanvasViewModel
    {
    }
}
