using System.Windows.Forms;

namespace SSD_Main.MsgBx.Sonderdienstplan
{
    public class addSDienst : Form
    {
    }
}
