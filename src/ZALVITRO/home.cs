using System.Windows.Forms;

namespace SSD_Main.ZALVITRO
{
    public class home : UserControl
    {
        private static home _instance;
        public static home Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new home();
                return _instance;
            }
        }
    }
}
