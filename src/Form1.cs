/*
 * Declares an empty Windows Forms form with no controls or handlers.
 */
using System.Windows.Forms;

namespace OCR3_4
{
    public class Form1 : Form
    {
    }
}
