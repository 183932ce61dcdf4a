using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class removeDpEintrag : Form
    {
        public removeDpEintrag()
        {
        }
    }
}
