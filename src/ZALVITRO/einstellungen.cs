using System.Windows.Forms;

namespace SSD_Main.ZALVITRO
{
    public class einstellungen : UserControl
    {
        private static einstellungen _instance;
        public static einstellungen Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new einstellungen();
                return _instance;
            }
        }
    }
}
