/*
 * Holds the HTML, link and title shown on a document page, storing each through the base class's
 * SetProperty. Initialize turns a type name into a DocumentTypes value and sets Title from the
 * same string.
 */
using System;

namespace CyraTor.Infrastructure.ViewModels
{
    public class DocumentPageViewModel : ViewModel
    {
        private string _html;
        private Uri _link;
        private string _title;

        public string Html
        {
            get { return _html; }
            set { SetProperty(ref _html, value); }
        }

        public Uri Link
        {
            get { return _link; }
            set { SetProperty(ref _link, value); }
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public void Initialize(string type, string uri = null)
        {
            // Enum.Parse is case-sensitive here and throws for a null or unknown name; because it
            // runs before Title is set, a bad type leaves Title unchanged. It also accepts numeric
            // strings such as "3".
            var documentType = (DocumentTypes)Enum.Parse(typeof(DocumentTypes), type);

            // Title gets the raw input rather than the parsed enum name, so an input of "3" shows
            // "3" as the title.
            Title = type;

            switch (documentType)
            {
                case DocumentTypes.Facebook:
                    break;
                case DocumentTypes.Twitter:
                    break;
                case DocumentTypes.Google:
                    break;
                case DocumentTypes.Vk:
                    break;
                case DocumentTypes.OpenSource:
                    break;
                case DocumentTypes.Faq:
                    break;
                case DocumentTypes.Support:
                    break;
                case DocumentTypes.Terms:
                    break;
                case DocumentTypes.Policy:
                    break;
            }
        }
    }
}
