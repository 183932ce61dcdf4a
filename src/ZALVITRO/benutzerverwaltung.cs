using System.Windows.Forms;

namespace SSD_Main.ZALVITRO
{
    public class benutzerverwaltung : UserControl
    {
        private static benutzerverwaltung _instance;
        public static benutzerverwaltung Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new benutzerverwaltung();
                return _instance;
            }
        }
    }
}
