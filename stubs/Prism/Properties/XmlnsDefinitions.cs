// Stand-in for Prism 6 (Prism.Wpf): the XAML namespace under which Prism's attached properties are reached.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Mvvm")]
[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Regions")]
