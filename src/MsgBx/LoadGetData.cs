using System.Windows.Forms;

namespace SSD_Main.MsgBx
{
    public class LoadGetData : Form
    {
        public LoadGetData()
        {
        }
    }
}
