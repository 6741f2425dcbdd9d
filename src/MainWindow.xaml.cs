/*
 * Creates the gesture commands, the shared ApplicationViewModel and one reusable RadialViewControl
 * before loading the XAML. A pinch-in gesture clears the source element's transform and shows the
 * radial view over row 1 of MainGrid, and the view's Close event removes it again.
 * DisplayCanvasSubsetCommand adds a single CanvasSubsetControl to Canvas for a known canvas view
 * model, and ResetRotationCommand clears CanvasGrid's transform.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Flipbook.Commands;
using Flipbook.Controls;
using Flipbook.ViewModels;
using MixModes.Synergy.VisualFramework.Commands;
using MixModes.Synergy.VisualFramework.Helpers;

namespace Flipbook
{
    public partial class MainWindow
    {
        private ApplicationViewModel _applicationViewModel;
        private CanvasSubsetControl _canvasSubsetControl;
        private RadialViewControl _radialViewControl;

        public ICommand ResetRotationCommand { get; set; }        
        public ICommand DisplayCanvasSubsetCommand { get; set; }
        public ICommand ZoomOutCommand { get; set; }

        public MainWindow()
        {
            // The commands are created before InitializeComponent so they already exist when the
            // XAML loads.
            ZoomOutCommand = new DispatchCommand(arg => ZoomOut(arg as ManipulationDeltaEventArgs), arg => CanZoomOut(arg as ManipulationDeltaEventArgs));
            ResetRotationCommand = new DispatchCommand(arg => ResetRotation());
            DisplayCanvasSubsetCommand = new DispatchCommand(arg => DisplayCanvasSubset(arg as GestureCommandParameter));
            _applicationViewModel = new ApplicationViewModel();
            _radialViewControl = new RadialViewControl();
            // The same RadialViewControl instance is reused. Closing only detaches it from
            // MainGrid, so it is kept for the next zoom-out.
            _radialViewControl.Close += (sender, e) => MainGrid.Children.Remove(_radialViewControl);
            InitializeComponent();            
            DataContext = _applicationViewModel;
        }

        private void ResetRotation()
        {
            // Removing the transform returns CanvasGrid to its untransformed layout, which undoes
            // any rotation applied to it.
            CanvasGrid.RenderTransform = null;
        }

        private void DisplayCanvasSubset(GestureCommandParameter gestureCommandParameter)
        {
            if (gestureCommandParameter == null)
            {
                return;
            }

            var canvasViewModel = gestureCommandParameter.Parameter as CanvasViewModel;

            if (canvasViewModel == null)
            {
                return;
            }

            // Only a view model found in CanvasViewModels gets past this point. An unknown one
            // returns here.
            var index = _applicationViewModel.CanvasViewModels.IndexOf(canvasViewModel);

            if (index < 0)
            {
                return;
            }

            // The subset control is created and added once. Later calls with a valid view model
            // leave it unchanged.
            if (_canvasSubsetControl == null)
            { 
                _canvasSubsetControl = new CanvasSubsetControl();
                _canvasSubsetControl.DataContext = _applicationViewModel;                
                Canvas.Children.Add(_canvasSubsetControl);
            }
        }

        private void ZoomOut(ManipulationDeltaEventArgs manipulationDeltaEventArgs)
        {
            var source = manipulationDeltaEventArgs.Source as FrameworkElement;
            if (source != null)
            {
                if (source.RenderTransform != null)
                {
                    source.RenderTransform = null;
                }
            }

            // Removing the control first keeps it from being added twice when it is already shown,
            // and Remove does nothing if the control is absent.
            MainGrid.Children.Remove(_radialViewControl);
            _radialViewControl.DataContext = _applicationViewModel;
            // The overlay takes MainGrid's actual size at the moment of zooming out, and this code
            // does not resize it afterwards.
            _radialViewControl.Height = MainGrid.ActualHeight;
            _radialViewControl.Width = MainGrid.ActualWidth;
            Grid.SetRow(_radialViewControl, 1);
            MainGrid.Children.Add(_radialViewControl);            
        }

        private bool CanZoomOut(ManipulationDeltaEventArgs manipulationDeltaEventArgs)
        {
            var delta = manipulationDeltaEventArgs.DeltaManipulation;
            // Both axes must shrink by more than 15 units in one delta. For example, an expansion
            // of (-20, -18) zooms out, while (-20, -10) does not.
            return delta.Expansion.X < -15 && delta.Expansion.Y < -15;
        }
    }
}
