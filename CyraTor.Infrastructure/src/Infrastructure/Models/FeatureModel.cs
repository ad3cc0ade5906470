/*
 * Describes one selectable feature for display: an image for its inactive state, an image for its
 * active state, a selection flag and a description. Each setter goes through SetProperty, so
 * PropertyChanged fires only when a value actually changes.
 */
using System.Windows.Media;
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{
    public sealed class FeatureModel : BindableBase
    {
        private ImageSource _inactiveImage;
        private ImageSource _activeImage;
        private bool _isSelected;
        private string _description;

        public ImageSource InactiveImage { get { return _inactiveImage; } set { SetProperty(ref _inactiveImage, value); } }
        public ImageSource ActiveImage { get { return _activeImage; } set { SetProperty(ref _activeImage, value); } }
        public bool IsSelected { get { return _isSelected; } set { SetProperty(ref _isSelected, value); } }
        public string Description { get { return _description; } set { SetProperty(ref _description, value); } }
    }
}
