/*
 * Full-size view that asks its host to remove it. CloseCommand raises Close, and the host's
 * handler does the removal.
 */
using System;
using System.Windows.Input;
using Flipbook.Commands;
using MixModes.Synergy.VisualFramework.Commands;
using MixModes.Synergy.VisualFramework.Helpers;

namespace Flipbook.Controls
{
    public partial class RadialViewControl
    {
        public event EventHandler Close;

        public ICommand CloseCommand { get; private set; }

        public RadialViewControl()
        {
            CloseCommand = new DispatchCommand(arg =>
            {
                if (Close != null)
                {
                    Close(this, EventArgs.Empty);
                }
            }, 
            arg =>
            {
                // The command runs only when the gesture started on a ScrollViewer, so gestures
                // that start on the view's inner content do not close it.
                var gestureCommandParameter = arg as GestureCommandParameter;
                return  gestureCommandParameter.GestureEventArgs.OriginalSource is System.Windows.Controls.ScrollViewer;
            });
            InitializeComponent();
        }
    }
}
