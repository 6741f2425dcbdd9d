// Stand-in for the outside toolkit's gesture support (this namespace), which no package registry
// serves: attached properties that turn touch gestures into commands.
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using MixModes.Synergy.VisualFramework.Commands;

namespace MixModes.Synergy.VisualFramework.Helpers
{
    public static class GestureHelper
    {
        /// <summary>
        /// Runs on each manipulation delta of the element, after the delta's rotation and scale
        /// are applied to its RenderTransform, with the ManipulationDeltaEventArgs as parameter.
        /// </summary>
        public static readonly DependencyProperty ManipulationDeltaCommandProperty =
            DependencyProperty.RegisterAttached("ManipulationDeltaCommand", typeof(ICommand), typeof(GestureHelper),
                new PropertyMetadata(null, OnManipulationDeltaCommandChanged));

        /// <summary>
        /// Runs when a manipulation completes on the element or inside it, with a
        /// GestureCommandParameter as parameter.
        /// </summary>
        public static readonly DependencyProperty GestureCommandProperty =
            DependencyProperty.RegisterAttached("GestureCommand", typeof(ICommand), typeof(GestureHelper),
                new PropertyMetadata(null, OnGestureCommandChanged));

        /// <summary>
        /// The parameter that GestureCommand hands on inside its GestureCommandParameter.
        /// </summary>
        public static readonly DependencyProperty GestureCommandParameterProperty =
            DependencyProperty.RegisterAttached("GestureCommandParameter", typeof(object), typeof(GestureHelper));

        public static ICommand GetManipulationDeltaCommand(DependencyObject element)
        {
            return (ICommand)element.GetValue(ManipulationDeltaCommandProperty);
        }

        public static void SetManipulationDeltaCommand(DependencyObject element, ICommand value)
        {
            element.SetValue(ManipulationDeltaCommandProperty, value);
        }

        public static ICommand GetGestureCommand(DependencyObject element)
        {
            return (ICommand)element.GetValue(GestureCommandProperty);
        }

        public static void SetGestureCommand(DependencyObject element, ICommand value)
        {
            element.SetValue(GestureCommandProperty, value);
        }

        public static object GetGestureCommandParameter(DependencyObject element)
        {
            return element.GetValue(GestureCommandParameterProperty);
        }

        public static void SetGestureCommandParameter(DependencyObject element, object value)
        {
            element.SetValue(GestureCommandParameterProperty, value);
        }

        private static void OnManipulationDeltaCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as UIElement;
            if (element != null)
            {
                element.ManipulationDelta -= OnManipulationDelta;
                element.ManipulationDelta += OnManipulationDelta;
            }
        }

        private static void OnGestureCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as UIElement;
            if (element != null)
            {
                // A ScrollViewer marks its manipulation events handled, so handled ones are heard
                // too.
                element.RemoveHandler(UIElement.ManipulationCompletedEvent, new EventHandler<ManipulationCompletedEventArgs>(OnManipulationCompleted));
                element.AddHandler(UIElement.ManipulationCompletedEvent, new EventHandler<ManipulationCompletedEventArgs>(OnManipulationCompleted), true);
            }
        }

        private static void OnManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            var element = (UIElement)sender;
            var delta = e.DeltaManipulation;
            var origin = e.ManipulationOrigin;
            var matrix = element.RenderTransform == null ? Matrix.Identity : element.RenderTransform.Value;
            matrix.RotateAt(delta.Rotation, origin.X, origin.Y);
            matrix.ScaleAt(delta.Scale.X, delta.Scale.Y, origin.X, origin.Y);
            element.RenderTransform = new MatrixTransform(matrix);
            Run(GetManipulationDeltaCommand(element), e);
        }

        private static void OnManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            var element = (DependencyObject)sender;
            Run(GetGestureCommand(element), new GestureCommandParameter(e, GetGestureCommandParameter(element)));
        }

        private static void Run(ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }
}
