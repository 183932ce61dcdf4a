using System.Windows.Forms;

namespace SSD_Main.ZALVITRO
{
    public class pc_user : UserControl
    {
        private static pc_user _instance;
        public static pc_user Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new pc_user();
                return _instance;
            }
        }
    }
}
