/*
 * WPF user control with no logic of its own; its appearance comes from XAML.
 */
namespace FileStore.UserControls {

    /// <summary>
    /// LoadingControl
    /// </summary>
    public sealed partial class LoadingControl : System.Windows.Controls.UserControl {

        public LoadingControl() {
            // Without this call, the XAML content is never loaded.
            this.InitializeComponent();
        }
    }
}
