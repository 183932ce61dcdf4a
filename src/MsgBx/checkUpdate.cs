using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class checkUpdate : Form
    {
        public checkUpdate()
        {
        }
    }
}
