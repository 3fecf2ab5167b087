/*
 * Builds the list control; the inner list box is attached only on Load.
 */
using System.Windows.Forms;

namespace GalraRo {
    public partial class VstListBoxV01 : UserControl  {

        public VstListBoxV01()
        {
            // Creates both scrollbars and wires the Load, Paint, Resize handlers.
            InitializeComponent();
        }
    }
}
