using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class GSA : Form
    {
        public GSA()
        {
        }
    }
}
