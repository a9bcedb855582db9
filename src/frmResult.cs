/*
 * A form with no controls, fields or behaviour of its own.
 */
using System.Windows.Forms;

namespace QUAVENOR
{
    public class frmResult : Form
    {
    }
}
