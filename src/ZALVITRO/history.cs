using System.Windows.Forms;

namespace SSD_Main.ZALVITRO
{
    public class history : UserControl
    {
        private static history _instance;
        public static history Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new history();
                return _instance;
            }
        }
    }
}
