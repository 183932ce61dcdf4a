using System.Windows.Forms;

namespace SSD_Main.ZALVITRO
{
    public class phone_stats : UserControl
    {
        private static phone_stats _instance;
        public static phone_stats Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new phone_stats();
                return _instance;
            }
        }
    }
}
