/*
 * A form that only keeps a reference to the installation form.
 */
using System.Windows.Forms;

namespace QUAVENOR
{
    public class frmMakeFree : Form
    {
        private frmInsallation oParent;

        public frmMakeFree(frmInsallation oForm)
        {
            oParent = oForm;
        }
    }
}
