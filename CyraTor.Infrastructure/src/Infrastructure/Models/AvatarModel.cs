/*
 * Holds an avatar path for data binding and turns it into a value a view can show. Setting
 * AvatarSource to a path other than null or one of the two bundled placeholder images starts a
 * background load from the storage provider's image repository. The loaded bytes become an image
 * source, thumbnail or full-size depending on LoadThumb. Null or a placeholder path is passed
 * straight through as Avatar. Rebind repeats the load for subclasses that need to refresh the
 * picture.
 */
using CyraTor.Data.Providers;
using CommonServiceLocator;
using Prism.Mvvm;
using System.Threading.Tasks;

namespace CyraTor.Infrastructure.Models
{
    public class AvatarModel : BindableBase
    {
        private string _avatarSource;
        private object _avatar;

        public bool LoadThumb { get; set; }

        /// <summary>
        /// False for null and for the two placeholder paths, so only real image keys trigger a
        /// repository lookup.
        /// </summary>
        public bool HasAvatar => _avatarSource != null && _avatarSource != "../Assets/Avatars/person.png" && _avatarSource != "../Assets/Avatars/group.png";

        public string AvatarSource
        {
            get { return _avatarSource; }
            set
            {
                if (SetProperty(ref _avatarSource, value))
                {
                    if (HasAvatar)
                    {
                        LoadAvatarAsync();
                    }
                    else
                    {
                        Avatar = _avatarSource;
                    }
                }
            }
        }

        public object Avatar
        {
            get { return _avatar; }
            private set { SetProperty(ref _avatar, value); }
        }

        public AvatarModel()
        {
            LoadThumb = true;
            // The placeholder is shown before any source is set, while _avatarSource is still
            // null.
            Avatar = "../Assets/Avatars/person.png";
        }

        public virtual void Rebind()
        {
            if (HasAvatar)
            {
                LoadAvatarAsync();
            }
        }

        /// <summary>
        /// The worker reads _avatarSource and LoadThumb when it runs, not when it is started. If
        /// the repository returns null, Avatar keeps its previous value.
        /// </summary>
        private async void LoadAvatarAsync()
        {
            await Task.Run(() =>
            {
                var storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
                var image = storage.ImageRepository.GetImage(_avatarSource);
                if (image != null)
                {
                    if (LoadThumb)
                        Avatar = image.ThumbData.ToByteArray().AsImageSource();
                    else
                        Avatar = image.Data.ToByteArray().AsImageSource();
                }
            });
        }
    }
}
