/*
 * Settings base class where property changes are saved and applied only while IsTrackChanges is
 * on. Initialize runs PerformInitialize once and then turns tracking on, so values set during that
 * run are not saved; Refresh does nothing until Initialize has run.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using System.Runtime.CompilerServices;

    public abstract class SettingsViewModel : ViewModel
    {     
        protected bool IsTrackChanges { get; set; }

        public SettingsViewModel()
        {
            IsTrackChanges = false;
        }

        protected abstract void PerformInitialize();

        protected abstract void PerformRefresh();

        protected virtual void SaveSettings(string propertyName) { }

        protected virtual void ApplySettings(string propertyName) { }

        public void Initialize()
        {
            if (!IsTrackChanges)
            {
                PerformInitialize();
                IsTrackChanges = true;
            }
        }

        public void Refresh()
        {
            if (IsTrackChanges)
            {
                PerformRefresh();
            }
        }

        /// <summary>
        /// Saving runs before applying, and both run only on a real value change, so setting the
        /// same value twice stores it once.
        /// </summary>
        protected override bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            var isChanged = base.SetProperty(ref storage, value, propertyName);
            if (isChanged && IsTrackChanges)
            {
                SaveSettings(propertyName);
                ApplySettings(propertyName);
            }
            return isChanged;
        }
    }
}
