using System.Windows.Forms;

namespace SSD_Main.ZALVITRO
{
    public class mobZ : UserControl
    {
        private static mobZ _instance;
        public static mobZ Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new mobZ();
                return _instance;
            }
        }
    }
}
