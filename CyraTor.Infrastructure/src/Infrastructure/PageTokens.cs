/*
 * Holds string tokens that name each page, plus an extension method that turns a token into the
 * same name with Page appended.
 */
namespace CyraTor.Infrastructure
{
	public static class PageTokens
	{
		public const string RegistrationPage = "Registration";
		public const string MainPage = "Main";
		public const string NavigationPage = "Navigation";
		public const string DialogsPage = "Dialogs";
		public const string ContactsPage = "Contacts";
		public const string DialogHeaderPage = "DialogHeader";
		public const string DialogPage = "Dialog";
		public const string InputMessagePage = "InputMessage";
		public const string AboutPage = "About";
		public const string ProfilePage = "Profile";
		public const string GroupProfilePage = "GroupProfile";
		public const string AddPhonePage = "AddPhone";
		public const string AddEmailPage = "AddEmail";
		public const string AddContactPage = "AddContact";
		public const string BrowserPage = "Browser";
		public const string SettingsPage = "Settings";
		public const string AvatarPage = "Avatar";
		public const string EncryptionKeyListPage = "EncryptionKeyList";

		public static string WithPage(this string str)
		{
			// Inserting at str.Length appends, so MainPage's value "Main" becomes "MainPage"; an
			// empty string yields "Page", and a null str throws when Length is read.
			return str.Insert(str.Length, "Page");
		}
	}
}
