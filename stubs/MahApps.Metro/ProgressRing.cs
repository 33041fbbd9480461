// Stand-in for MahApps.Metro's ProgressRing (MahApps.Metro is not served by the package registry):
// an indeterminate progress indicator under MahApps' XAML namespace.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    public class ProgressRing : ProgressBar
    {
        public ProgressRing()
        {
            IsIndeterminate = true;
        }
    }
}
