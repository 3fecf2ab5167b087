using System.Windows.Forms;

namespace GalraRo {
    public partial class DorrezoListBoxV01 : UserControl  {

        public DorrezoListBoxV01()
        {
            // Creates only the scrollbars; the inner list is added on Load.
            InitializeComponent();
        }
    }
}
