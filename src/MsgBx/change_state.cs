using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class change_state : Form
    {
        public change_state(string id)
        {
        }
    }
}
