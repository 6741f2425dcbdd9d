using System.Collections.ObjectModel;

namespace Flipbook.ViewModels
{
    /// <summary>
    /// The book being edited: its pages, in order.
    /// </summary>
    public class ApplicationViewModel
    {
        public ObservableCollection<CanvasViewModel> CanvasViewModels { get; private set; }

        /// <summary>
        /// A new book holds one blank page.
        /// </summary>
        public ApplicationViewModel()
        {
            CanvasViewModels = new ObservableCollection<CanvasViewModel> { new CanvasViewModel() };
        }
    }
}
