using System.Reflection;
using System.Windows;

namespace Evritra.BootableGenerator.About
{
    /// <summary>
    /// Shows what the program is, its version and its copyright.
    /// </summary>
    public partial class AboutWindow : Window
    {
        #region Constructors
        public AboutWindow()
        {
            InitializeComponent();
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            this.VersionTextBlock.Text = string.Format(Properties.Resources.VersionText, version.ToString(3));
            this.RevisionTextBlock.Text = string.Format(Properties.Resources.RevisionText, version.Revision);
        }
        #endregion Constructors

        #region Event Handlers

        /// <summary>
        /// Called when button close is clicked.
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion Event Handlers
    }
}
