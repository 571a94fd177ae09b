/*
 * Hosts the player's main window and two static flags for looping audio and shuffling the
 * playlist, which the settings dialog sets.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using Microsoft.Win32;

namespace MusicPlayer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public static bool loopThisAudio = false;

        public static bool ShufflePlaylist = false;

        public MainWindow()
        {
            InitializeComponent();
        }

        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and setting Owner keeps the dialog in
            // front of this window.
            new SettingsWindow { Owner = this }.ShowDialog();
        }
    }
}
