using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class sndBen : Form
    {
        public sndBen()
        {
        }
    }
}
