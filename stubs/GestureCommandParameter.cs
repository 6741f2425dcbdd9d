// Stand-in for the outside toolkit's gesture support (this namespace), which no package registry
// serves: what a gesture hands to its command.
using System.Windows;

namespace MixModes.Synergy.VisualFramework.Commands
{
    /// <summary>
    /// The gesture's event arguments, with the parameter that the element that took the gesture
    /// holds.
    /// </summary>
    public class GestureCommandParameter
    {
        public RoutedEventArgs GestureEventArgs { get; private set; }

        public object Parameter { get; private set; }

        public GestureCommandParameter(RoutedEventArgs gestureEventArgs, object parameter)
        {
            GestureEventArgs = gestureEventArgs;
            Parameter = parameter;
        }
    }
}
