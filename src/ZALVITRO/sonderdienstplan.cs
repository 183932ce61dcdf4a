using System.Windows.Forms;

namespace SSD_Main.ZALVITRO
{
    public class sonderdienstplan : UserControl
    {
        private static sonderdienstplan _instance;
        public static sonderdienstplan Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new sonderdienstplan();
                return _instance;
            }
        }
    }
}
