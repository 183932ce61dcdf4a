using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class alert : Form
    {
        public alert(string msg)
        {
        }
    }
}
