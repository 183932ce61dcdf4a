using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class removeAppUser : Form
    {
        public removeAppUser()
        {
        }
    }
}
