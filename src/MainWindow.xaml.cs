using Evritra.BootableGenerator.About;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Evritra.BootableGenerator
{
    /// <summary>
    /// Class that represents the MainWindow.
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Constructors
        public MainWindow()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Event Handlers

        /// <summary>
        /// Called when button minimize is clicked.
        /// </summary>
        private void MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Called when window is clicked.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws unless the left button is down. The check and the empty catch
                // make dragging the borderless window fail quietly.
                if (e.LeftButton == MouseButtonState.Pressed) DragMove();
            }
            catch { }
        }

        /// <summary>
        /// Called when button about is clicked.
        /// </summary>
        private void AboutButton_Click(object sender, RoutedEventArgs e)
        {
            
            //Check to see if window already open
            AboutWindow checkWindow = Application.Current.Windows.OfType<AboutWindow>().FirstOrDefault();
             
            //If open bring to forground
            if (checkWindow != null)
            {
                // Only one About window is kept; a second click focuses the open one.
                checkWindow.Focus();
            }
            //Open Window
            else
            {
                AboutWindow w = new AboutWindow();
                w.Show();
            }
        }

        /// <summary>
        /// Called when button close is clicked.
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Passes null because there is no Closing event here to cancel.
            CloseApplication(null);
        }

        /// <summary>
        /// Called when window is closing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CloseApplication(e);
        }

        /// <summary>
        /// Shuts the application down, asking first while a generation is in progress.
        /// </summary>
        /// <param name="e"></param>
        void CloseApplication(System.ComponentModel.CancelEventArgs e)
        {
            // This assumes the DataContext is the MainWindowViewModel set in XAML. Any other value
            // makes the cast throw.
            MainWindowViewModel oMainWindowViewModel = (MainWindowViewModel)this.DataContext;
            if (oMainWindowViewModel.BootableGenerationInProgress)
            {
                // While a generation runs, the user is asked first. Yes cancels the run before the
                // application shuts down.
                if (MessageBox.Show(Properties.Resources.MessageBox_CloseApplication_Text, Properties.Resources.MessageBox_CloseApplication_Title, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    oMainWindowViewModel.CancelGeneration();
                    Application.Current.Shutdown();
                }
                else
                {
                    // No keeps the window open only when called from Closing; from the close
                    // button there is nothing to cancel.
                    if (e != null)
                        e.Cancel = true;
                }
            }
            else
                Application.Current.Shutdown();
        }
        #endregion Event Handlers
         
    }
}
