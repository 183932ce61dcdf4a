using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class addDienst : Form
    {
        public addDienst()
        {
        }
    }
}
