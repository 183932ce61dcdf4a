using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class addPcUser : Form
    {
        public addPcUser()
        {
        }
    }
}
