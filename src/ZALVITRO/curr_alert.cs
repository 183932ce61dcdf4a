using System.Windows.Forms;

namespace SSD_Main.ZALVITRO
{
    public class curr_alert : UserControl
    {
        private static curr_alert _instance;
        public static curr_alert Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new curr_alert();
                return _instance;
            }
        }
    }
}
