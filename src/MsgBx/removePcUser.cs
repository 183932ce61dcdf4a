using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class removePcUser : Form
    {
        public removePcUser()
        {
        }
    }
}
