using System.Windows;

namespace Lordaren.UI.Wpf.Security.Views
{ /// <summary>
/// Logique d'interaction pour GestionUsers.xaml
/// </summary>
    public partial class GestionUsers : Window
    {
        public GestionUsers()
        {
            // Loads the XAML markup; controls are unusable before this call.
            InitializeComponent();
        }
    }
}
