using System.ComponentModel;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Controls
{
    /// <summary>
    /// This class represents a menu item that can carry binding information for
    /// mvp implementations.
    /// </summary>
    public class BindableToolStripMenuItem : ToolStripMenuItem, IBindableComponent
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public BindableToolStripMenuItem()
        {
            // A ToolStripMenuItem has no binding context of its own, so the item creates one;
            // bindings added to DataBindings resolve through it.
            BindingContext = new BindingContext();
            DataBindings = new ControlBindingsCollection(this);
        }

        /// <summary>
        /// Gets and sets the binding context that the binding collection uses.
        /// </summary>
        [Browsable(false)]
        public BindingContext BindingContext { get; set; }

        /// <summary>
        /// Gets the collection of data-binding objects for the bindable component.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ControlBindingsCollection DataBindings { get; }
    }
}
