using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class allert : Form
    {
        public allert()
        {
        }
    }
}
