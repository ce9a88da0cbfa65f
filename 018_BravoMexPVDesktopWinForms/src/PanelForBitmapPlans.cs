using System.Windows.Forms;

namespace BravoMex.PV.Desktop.WinForms
{

    /// <summary>
    /// Represents a panel with a Mousewheel event handler.
    /// </summary>
    public class PanelForBitmapPlans : Panel
    {
        /// <summary>
        /// Defines the delegate type for this panel.
        /// </summary>
        /// <param name="sender">The object that throws the event.</param>
        /// <param name="eventArgs">An event argument of MouseEventArgs.</param>
        public delegate void MouseWheelEventHandlerType(object sender, MouseEventArgs eventArgs);

        private MouseWheelEventHandlerType _MouseWheelEventHandler;

        /// <summary>
        /// Gets or sets the MouseWheel event handler.
        /// </summary>
        public MouseWheelEventHandlerType MouseWheelEventHandler
        {
            get => _MouseWheelEventHandler;
            set => _MouseWheelEventHandler = value;
        }

        public PanelForBitmapPlans()
        {
        }

        /// <summary>
        /// Wheel events go only to the assigned handler, with a null sender; the base handler is
        /// never called, so the MouseWheel event is not raised. Without a handler the wheel does
        /// nothing.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (MouseWheelEventHandler != null)
            {
                MouseWheelEventHandler(null, e);
            }
        }
    }
}
