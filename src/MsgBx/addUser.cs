using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class addUser : Form
    {
        public addUser()
        {
        }
    }
}
