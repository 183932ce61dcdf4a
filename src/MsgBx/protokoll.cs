using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class protokoll : Form
    {
        public protokoll()
        {
        }
    }
}
