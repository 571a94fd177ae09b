using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace utilitaires.Tests
{
    // Runs the utilitaire as its own process from a folder of its own, as its user starts it, and acts in its
    // windows with xdotool: the jobs that end the utilitaire are tested this way.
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

        // Waits for the window whose whole title fits that pattern (xdotool matches no accented letter in
        // it), and gives its X id.
        public string Fenetre(string titre)
        {
            var fenetre = Xdotool("search --sync --onlyvisible --name \"^" + titre + "$\"").Split('\n')[0];
            return fenetre != "" ? fenetre : throw new TimeoutException("Aucune fenêtre " + titre);
        }

        // Presses keys in the window in the middle of the screen, where the utilitaire's windows open.
        public void Touches(string touches)
        {
            var ecran = Xdotool("getdisplaygeometry").Split(' ').Select(int.Parse).ToArray();
            Xdotool("mousemove " + ecran[0] / 2 + " " + ecran[1] / 2 + " key --delay 100 " + touches);
        }

        // Asks the window to close, as the close button that a window manager draws does.
        public void Fermer(string fenetre)
        {
            var script = Path.Combine(AppContext.BaseDirectory, "../../../fermer.py");
            Process.Start("python3", "\"" + script + "\" " + fenetre).WaitForExit();
            Thread.Sleep(1000);
        }

        public bool Termine(int secondes = 20) => processus.WaitForExit(secondes * 1000);

        // Answers OK to each message box until the utilitaire ends.
        public bool RepondreJusquaLaFin()
        {
            for (int i = 0; i < 20; i++)
            {
                Touches("Return");
                if (Termine(1))
                    return true;
            }
            return false;
        }

        public void Dispose()
        {
            if (processus != null && !processus.HasExited)
                processus.Kill();
        }
    }
}
