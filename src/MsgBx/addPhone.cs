using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class addPhone : Form
    {
        public addPhone()
        {
        }
    }
}
