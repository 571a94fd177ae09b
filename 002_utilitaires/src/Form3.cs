using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace utilitaires
{
    public partial class Form3
    {
        private int _Fermer;

        public Form3()
        {
            InitializeComponent();
        }

        public int Fermer
        {
            get
            {
                return _Fermer;
            }

            set
            {
                _Fermer = value;
            }
        }
    }
}
