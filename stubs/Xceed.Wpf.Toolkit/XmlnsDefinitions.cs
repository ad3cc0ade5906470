// Stand-in for Xceed's Extended WPF Toolkit: the XAML namespace under which its controls are reached.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
