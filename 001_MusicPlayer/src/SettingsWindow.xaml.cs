/*
 * Settings dialog whose checkboxes write straight into MainWindow's static loop and shuffle flags
 * each time they are toggled.
 */
using System.Windows;
using System.Windows.Controls;

namespace MusicPlayer
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        public SettingsWindow()
        {
            InitializeComponent();
        }

        private void LoopCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            // Comparing with true turns both an unchecked and an indeterminate (null) state into
            // false.
            MainWindow.loopThisAudio = ((CheckBox)sender).IsChecked == true;
        }

        private void ShuffleCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            MainWindow.ShufflePlaylist = ((CheckBox)sender).IsChecked == true;
        }
    }
}
