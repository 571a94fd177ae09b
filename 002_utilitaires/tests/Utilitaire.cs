using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace utilitaires.Tests
{
    // Runs the utilitaire as its own process from a folder of its own, as its user starts it, and acts in its
    // windows with xdotool: what ends the utilitaire is tested this way.
    internal sealed class Utilitaire : IDisposable
    {
        public readonly string Dossier = Path.Combine(Path.GetTempPath(), "utilitaire-" + Guid.NewGuid().ToString("N"));
        private Process processus;

        public Utilitaire(bool avecLecteur)
        {
            Directory.CreateDirectory(Dossier);
            foreach (var fichier in Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
                         .Concat(Directory.GetFiles(AppContext.BaseDirectory, "utilitaires.exe*")))
                File.Copy(fichier, Path.Combine(Dossier, Path.GetFileName(fichier)));
            if (avecLecteur)
                File.Copy(Path.Combine(AppContext.BaseDirectory, "rememarage.exe"), Path.Combine(Dossier, "rememarage.exe"));
        }

        public string Lance => Path.Combine(Dossier, "lancé.txt");

        public void Demarrer()
        {
            var demarrage = new ProcessStartInfo("mono", "\"" + Path.Combine(Dossier, "utilitaires.exe") + "\"") { UseShellExecute = false };
            demarrage.EnvironmentVariables["XDG_CONFIG_HOME"] = Scenario.Donnees;
            demarrage.EnvironmentVariables["HOME"] = Scenario.Donnees;
            demarrage.EnvironmentVariables["MONO_IOMAP"] = "all";
            processus = Process.Start(demarrage);
        }

        private static string Xdotool(string arguments)
        {
            var xdotool = Process.Start(new ProcessStartInfo("timeout", "20 xdotool " + arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            var sortie = xdotool.StandardOutput.ReadToEnd();
            xdotool.WaitForExit();
            return sortie.Trim();
        }

        // Waits for the window whose whole title fits that pattern (Mono titles a button's window with its
        // text; xdotool matches no accented letter in it), and gives its X id. A search ends with nothing when
        // a window goes away while it looks, so it looks again until the time is up.
        public string Fenetre(string titre)
        {
            var fin = DateTime.Now.AddSeconds(20);
            var fenetre = "";
            while (fenetre == "" && DateTime.Now < fin)
                fenetre = Xdotool("search --sync --onlyvisible --name \"^" + titre + "$\"").Split('\n')[0];
            return fenetre != "" ? fenetre : throw new TimeoutException("Aucune fenêtre " + titre);
        }

        // Clicks the button whose whole text fits that pattern, once it is shown.
        public void Cliquer(string bouton) => Xdotool("mousemove --window " + Fenetre(bouton) + " 10 10 click 1");

        // Presses keys in that window, given the focus first, as no window manager does it here.
        public void Touches(string fenetre, string touches) => Xdotool("windowfocus " + fenetre + " key " + touches);

        // Asks the window to close, as the close button that a window manager draws does.
        public void Fermer(string fenetre)
        {
            var script = Path.Combine(AppContext.BaseDirectory, "../../../fermer.py");
            Process.Start("python3", "\"" + script + "\" " + fenetre).WaitForExit();
        }

        public bool Termine(int secondes = 20) => processus.WaitForExit(secondes * 1000);

        public void Dispose()
        {
            if (processus != null && !processus.HasExited)
                processus.Kill();
            Directory.Delete(Dossier, true);
        }
    }
}
