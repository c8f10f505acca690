/*
 * Holds one user's displayed fields with change notification. It serves as the item type of the
 * user-management list and as the shape read from the API's JSON. Each setter compares the new
 * value with the stored one and raises PropertyChanged only when they differ. Actif also notifies
 * its two derived properties so the icon and color refresh with it.
 */
using GallaTor.DesignPatterns.Mvvm.ViewModel;
using System.Windows.Media;

namespace Lordaren.UI.Wpf.Security.ViewModels
{
    public class UserViewModel : BaseViewModel
    {
        private bool _actif;
        private string? _nom;
        private string? _prenom;        
        private string? _authentification;
        private string? _organismePrincipal;
        private int _nbProfils;

        /// <summary>
        /// ResourceId identifies a user when list entries are matched, and ResourceLocation is the
        /// relative URI used to fetch or delete that user.
        /// </summary>
        private int _resourceId;
        private string? _resourceLocation;

        public UserViewModel()
        {
            
        }

        public bool Actif 
        {
            get { return _actif; }
            set
            {
                if (value != _actif)
                {
                    _actif = value;
                    OnPropertyChanged(nameof(Actif));
                    // These calls are needed because ActifIcon and ActifColorBrush have no setters
                    // or fields; without them, bindings would keep the old icon and color.
                    OnPropertyChanged(nameof(ActifIcon));
                    OnPropertyChanged(nameof(ActifColorBrush));
                }
            }
        }

        /// <summary>
        /// Computed from Actif on every read, with no backing field.
        /// </summary>
        public string ActifIcon 
        {
            get { return Actif ? "AccountCheck" : "AccountOffOutline"; }
        }

        public Brush ActifColorBrush
        {
            // Uses the shared predefined brushes, which are frozen and can be reused across views.
            get { return Actif ? Brushes.Green : Brushes.Red; }
        }

        public string? Nom 
        {
            get { return _nom; }
            set
            {
                // Strings are compared by value, so assigning an equal string raises no
                // notification.
                if (value != _nom)
                {
                    _nom = value;
                    OnPropertyChanged(nameof(Nom));
                }
            }
        }

        public string? Prenom
        {
            get { return _prenom; }
            set
            {
                if (value != _prenom)
                {
                    _prenom = value;
                    OnPropertyChanged(nameof(Prenom));
                }
            }
        }

        public string? Authentification
        {
            get { return _authentification; }
            set
            {
                if (value != _authentification)
                {
                    _authentification = value;
                    OnPropertyChanged(nameof(Authentification));
                }
            }
        }

        public string? OrganismePrincipal
        {
            get { return _organismePrincipal; }
            set
            {
                if( value != _organismePrincipal)
                {
                    _organismePrincipal = value;
                    OnPropertyChanged(nameof(OrganismePrincipal));
                }
            }
        }

        /// <summary>
        /// The property is named NombreProfils while its field is _nbProfils. JSON and bindings use
        /// the property name.
        /// </summary>
        public int NombreProfils 
        {
            get { return _nbProfils; }
            set
            {
                if (value != _nbProfils)
                {
                    _nbProfils = value;
                    OnPropertyChanged(nameof(NombreProfils));
                }
            }
        }

        public string? ResourceLocation
        {
            get { return _resourceLocation; }
            set
            {
                if (value != _resourceLocation)
                {
                    _resourceLocation = value;
                    OnPropertyChanged(nameof(ResourceLocation));
                }
            }
        }

        public int ResourceId
        {
            get { return _resourceId;}
            set
            {
                if (value != _resourceId)
                {
                    _resourceId = value;
                    OnPropertyChanged(nameof(ResourceId));
                }
            }
        }
    }
}
