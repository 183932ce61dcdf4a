using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class verInfo : Form
    {
        public verInfo()
        {
        }
    }
}
