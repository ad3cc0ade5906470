/*
 * Shows either a built-in help document or a web page in the Browser control, and for pages opened
 * from a caller-supplied URI it reports each loaded page through the Prism event aggregator.
 * LoadDocument sets the title and then calls either LoadUri or LoadContent. LoadUri subscribes to
 * BrowserUriPostbackHandledEvent and hooks LoadCompleted, while LoadContent only navigates.
 * Browser_LoadCompleted reads the page HTML and publishes a BrowserUriPostbackEvent. When a
 * handler replies with BrowserUriPostbackHandledEvent, the window may clear cookies, then
 * unsubscribes and closes, and OnClosing removes whatever subscription and handler are still in
 * place.
 */
using CyraTor.Desktop.Properties;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Resources;
using CommonServiceLocator;
using Prism.Events;
using System;
using System.Windows;
using System.Windows.Navigation;

namespace CyraTor.Views
{
    /// <summary>
    /// Interaction logic for DocumentWindow.xaml
    /// </summary>
    public sealed partial class DocumentWindow
    {
        #region Properties

        /// <summary>
        /// Counts failed attempts to read the page HTML in Browser_LoadCompleted; it is reset to
        /// zero when retries stop and is compared against a per-call snapshot to decide which call
        /// publishes.
        /// </summary>
        private uint _loadCompletedExceptionCount = 0;

        /// <summary>
        /// Set only by LoadUri, so it stays null for windows opened through LoadContent, which is
        /// why OnClosing tests it for null.
        /// </summary>
        private IEventAggregator EventAggregator { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentWindow" /> class.
        /// </summary>
        public DocumentWindow()
        {
            // Manual sizing keeps the explicit Width and Height below from being recalculated from
            // the content.
            SizeToContent = System.Windows.SizeToContent.Manual;
            Width = Owner.Width;
            Height = Owner.Height;
            InitializeComponent();
        }

        #endregion Constructors

        #region Protected Methods

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Contains is true only while no BrowserUriPostbackHandledEvent has arrived, because
            // ProcessBrowserUriPostbackHandledEvent unsubscribes itself; only then is a postback
            // with a fixed Uri and empty content published before unsubscribing.
            if (EventAggregator != null
                && EventAggregator.GetEvent<BrowserUriPostbackHandledEvent>()
                    .Contains(ProcessBrowserUriPostbackHandledEvent))
            {
                EventAggregator.GetEvent<BrowserUriPostbackEvent>()
                    .Publish(new BrowserUriPostbackEventArgs { Uri = @"http:\\social.com\empty", Content = string.Empty });
                EventAggregator.GetEvent<BrowserUriPostbackHandledEvent>().
                    Unsubscribe(ProcessBrowserUriPostbackHandledEvent);
            }
            // Removing the handler has no effect when LoadUri never attached it.
            Browser.LoadCompleted -= Browser_LoadCompleted;
        }

        #endregion Protected Methods

        #region Public Methods

        public void LoadDocument(string type, string uri = null)
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
            // not a DocumentTypes member, so callers must pass exact names such as "Faq".
            var docType = (DocumentTypes)Enum.Parse(typeof(DocumentTypes), type);
            switch (docType)
            {
                case DocumentTypes.Facebook:
                case DocumentTypes.Twitter:
                case DocumentTypes.Google:
                case DocumentTypes.Vk:
                    // The social types use the enum name itself as the title, for example
                    // "Google".
                    Title = type;
                    break;

                case DocumentTypes.Faq:
                    Title = AppResources.MainMenuHelpFaq;
                    break;

                case DocumentTypes.Terms:
                    Title = AppResources.MainMenuHelpTerms;
                    break;

                case DocumentTypes.Policy:
                    Title = AppResources.MainMenuHelpPolicy;
                    break;

                case DocumentTypes.OpenSource:
                    Title = AppResources.MainMenuHelpOpenSource;
                    break;
            }
            // A non-blank uri takes priority over the built-in content for docType, and only this
            // path wires up the postback events.
            if (!string.IsNullOrWhiteSpace(uri))
            {
                LoadUri(uri);
            }
            else
            {
                LoadContent(docType);
            }
        }

        /// <summary>
        /// Clears the additional cookies
        /// </summary>
        public void ClearCookies()
        {
            // The script splits document.cookie into pairs and rewrites every cookie with an
            // expiry about 1e11 ms in the past. It does this for each domain obtained by stripping
            // the leading dot or label from the dotted host, one piece at a time, and for each
            // path obtained by dropping the last character of the pathname repeatedly, so the
            // cookie expires whatever domain and path it was set with.
            Browser.Navigate("javascript:void((function(){var a,b,c,e,f;f=0;a=document.cookie.split('; ');" +
                "for(e=0;e<a.length&&a[e];e++){f++;for(b='.'+location.host;b;b=b.replace(/^(?:%5C.|[^%5C.]+)/,'')){" +
                "for(c=location.pathname;c;c=c.replace(/.$/,'')){" +
                "document.cookie=(a[e]+'; domain='+b+'; path='+c+'; expires='+new Date((new Date()).getTime()-1e11).toGMTString());" +
                "}}}})())");
        }

        #endregion Public Methods

        #region Private Members

        private void LoadUri(string uri)
        {
            // The aggregator is fetched here and not in the constructor, so EventAggregator is
            // non-null only for URI-loaded windows.
            EventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // The subscription must exist before the first LoadCompleted, because
            // Browser_LoadCompleted retries only while this handler is still subscribed.
            EventAggregator.GetEvent<BrowserUriPostbackHandledEvent>()
                .Subscribe(ProcessBrowserUriPostbackHandledEvent, ThreadOption.UIThread);
            Browser.LoadCompleted += Browser_LoadCompleted;
            Browser.Navigate(uri);
        }

        private void LoadContent(DocumentTypes type)
        {
            var content = string.Empty;
            switch (type)
            {
                case DocumentTypes.Faq:
                    content = AppResources.DocumentContentFaq;
                    break;

                case DocumentTypes.Terms:
                    content = AppResources.DocumentContentTerms;
                    break;

                case DocumentTypes.Policy:
                    content = AppResources.DocumentContentPolicy;
                    break;

                case DocumentTypes.OpenSource:
                    content = Settings.Default.DocumentContentOpenSource;
                    break;

                case DocumentTypes.Facebook:
                    content = "https://facebook.com/";
                    break;

                case DocumentTypes.Google:
                    content = "https://google.com/";
                    break;

                case DocumentTypes.Twitter:
                    content = "https://twitter.com/";
                    break;

                case DocumentTypes.Vk:
                    content = "https://m.vk.com/";
                    break;
            }
            Uri uri;
            var isUri = Uri.TryCreate(content, UriKind.Absolute, out uri)
                        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
            if (isUri)
            {
                Browser.Navigate(uri);
            }
            else
            {
                Browser.NavigateToString(content);
            }
        }

        private async void Browser_LoadCompleted(
            object sender,
            System.Windows.Navigation.NavigationEventArgs e)
        {
            // Snapshot of the failure count before this attempt; only a call whose snapshot still
            // matches the counter afterwards publishes, so a chain of retries publishes once.
            var exceptionCount = _loadCompletedExceptionCount;
            var htmlText = string.Empty;
            try
            {
                dynamic doc = Browser.Document;
                htmlText = doc.documentElement.InnerHtml;
            }
            catch
            {
                // Example: the first read fails and the count goes from 0 to 1, so this call waits
                // 500 ms and re-enters. The outer call sees snapshot 0 against count 1 and skips
                // publishing, while the inner call, if it succeeds, sees 1 equal to 1 and
                // publishes. On the third failure, or once the reply handler is gone, the count
                // resets to 0 and that call publishes empty htmlText.
                _loadCompletedExceptionCount++;
                if (_loadCompletedExceptionCount < 3
                    && EventAggregator.GetEvent<BrowserUriPostbackHandledEvent>()
                        .Contains(ProcessBrowserUriPostbackHandledEvent))
                {
                    // Because the method is async void, the recursive call runs until its own
                    // first await or its end, and then control returns here to the snapshot
                    // comparison.
                    await TaskExt.Delay(500);
                    Browser_LoadCompleted(sender, e);
                }
                else
                {
                    _loadCompletedExceptionCount = 0;
                    exceptionCount = _loadCompletedExceptionCount;
                }
            }
            if (exceptionCount == _loadCompletedExceptionCount)
            {
                // Each completed navigation that reaches this point publishes, so a page that
                // navigates several times produces several postbacks until a handler replies.
                EventAggregator.GetEvent<BrowserUriPostbackEvent>()
                    .Publish(new BrowserUriPostbackEventArgs { Uri = e.Uri.AbsoluteUri, Content = htmlText });
            }
        }

        /// <summary>
        /// Reply to a postback: the flag decides whether the cookie script runs before the window
        /// unsubscribes and closes. Unsubscribing before Close also keeps OnClosing from publishing
        /// its empty postback.
        /// </summary>
        private void ProcessBrowserUriPostbackHandledEvent(bool clearCookies)
        {
            if (clearCookies)
            {
                ClearCookies();
            }
            EventAggregator.GetEvent<BrowserUriPostbackHandledEvent>()
                .Unsubscribe(ProcessBrowserUriPostbackHandledEvent);
            Close();
        }

        #region CookieClear

        private void Browser_ClearCookies(object sender, NavigationEventArgs e)
        {
        }

        /// <summary>
        /// Reads the cookie string for url, treating a Win32Exception as no cookies, and expires
        /// each entry whose '=' is past position zero. For example, "a=1; b=2" splits into "a=1"
        /// and " b=2", which yield the names "a" and "b".
        /// </summary>
        private void _DeleteEveryCookie(Uri url)
        {
            string cookieString = string.Empty;
            try
            {
                cookieString = System.Windows.Application.GetCookie(url);
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }

            if (!string.IsNullOrEmpty(cookieString))
            {
                string[] cookies = cookieString.Split(';');
                foreach (string cookie in cookies)
                {
                    if (cookie.IndexOf('=') > 0)
                    {
                        this._DeleteSingleCookie(
                            cookie.Substring(0, cookie.IndexOf('=')).Trim(), url);
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites the named cookie with an empty value, an expiry one day ago in RFC1123 ("R")
        /// format, path / and the fixed domain from the format string.
        /// </summary>
        private void _DeleteSingleCookie(string name, Uri url)
        {
            try
            {
                // Just set the cookie to expire
                DateTime date_expire = DateTime.UtcNow - TimeSpan.FromDays(1.0);
                // note the space in "; expires"!
                string cookieString = String.Format("{0}=; expires={1}; path=/; domain=.twitter.com",
                    name, date_expire.ToString("R"));
                System.Windows.Application.SetCookie(url, cookieString);
            }
            catch (Exception)
            {
                // It failed, which is okay.
            }
        }

        #endregion CookieClear

        #endregion Private Members
    }
}
