/*
 * Runs a local update server from a bash script and drives the reinstall path. Réinstaller, or
 * Form1's Button4, asks for a folder, downloads the installer into it and offers to start it. The
 * first test checks the saved file byte for byte against the served one, then deletes the served
 * file and checks the failure message. The second test requires that nothing listens on port 80
 * and walks through each refusal.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace utilitaires.Tests
{
    // Réinstaller: the installer is downloaded from the update server's stand-in, then started.
    [Collection("interface")]
    public class ReinstallationTests
    {
        private static readonly string Serveur = Path.Combine(AppContext.BaseDirectory, "../../../../stubs/serveur-mises-a-jour.sh");

        [Fact]
        public void Reinstaller_telecharge_l_installateur_puis_le_lance_et_termine_ou_dit_l_echec()
        {
            Scenario.NouvellesDonnees();
            // Desktop is emptied first; the installer is expected there after the folder dialog is
            // answered with two Down keys and OK.
            var bureau = Path.Combine(Scenario.Donnees, "Desktop");
            Scenario.Effacer(bureau);
            Directory.CreateDirectory(bureau);
            var installateur = Path.Combine(bureau, "installateur lecteur média.exe");
            var serveur = Process.Start("bash", "\"" + Serveur + "\"");
            try
            {
                // Waits up to 100 × 100 ms, about 10 s, for the server to accept connections, and
                // goes on even if it never does.
                for (int i = 0; i < 100 && !Ecoute(); i++)
                    Thread.Sleep(100);
                using (var utilitaire = new Utilitaire(avecLecteur: false))
                {
                    utilitaire.Demarrer();
                    utilitaire.Cliquer("R.*installer lecteur m.*dia");
                    utilitaire.Touches(utilitaire.Fenetre("Browse For Folder"), "Down Down");
                    utilitaire.Cliquer("OK");
                    // The download runs on its own; the next OK is sent only once the file exists,
                    // or after about 10 s.
                    for (int i = 0; i < 100 && !File.Exists(installateur); i++)
                        Thread.Sleep(100);
                    utilitaire.Cliquer("OK");
                    // Yes accepts starting the installer, after which the utilitaire ends and
                    // lancé.txt names the installer.
                    utilitaire.Cliquer("Yes");
                    Assert.True(utilitaire.Termine());
                }
                var servi = Path.Combine(Path.GetDirectoryName(Serveur), "updates.example/setup/installateur.exe");
                Assert.Equal(File.ReadAllBytes(servi), File.ReadAllBytes(installateur));
                Assert.Equal("installateur lecteur média.exe\n", File.ReadAllText(Path.Combine(bureau, "lancé.txt")));

                // With the installer gone from the server, the failed download is told and no setup is offered.
                File.Delete(servi);
                new Scenario()
                    .Fenetre<Form1>(f =>
                    {
                        // Setting SelectedPath and accepting with Dossier(ok: true) points the
                        // second download at the same folder.
                        f.FolderBrowserDialog1.SelectedPath = bureau;
                        f.Button4.PerformClick();
                    })
                    .Dossier(ok: true)
                    .Message("Impossible de télécharger le setup", "OK")
                    .Fermee<Form3>()
                    .Jouer();
            }
            finally
            {
                // The server is killed even when an assertion fails, so the other test still finds
                // port 80 free.
                serveur.Kill();
            }
        }

        private static bool Ecoute()
        {
            try
            {
                new TcpClient("127.0.0.1", 80).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void Reinstaller_sans_dossier_ou_sans_serveur_le_dit_et_Form3_reste()
        {
            Scenario.NouvellesDonnees();
            // With no server, the download must fail for lack of a connection.
            Assert.False(Ecoute());
            new Scenario()
                .Fenetre<Form1>(f => f.Button4.PerformClick())
                .Dossier(ok: false)
                .Message("Merci de sélectionnez un dossier", "OK")
                .Fenetre<Form1>(f => f.Button4.PerformClick())
                .Dossier(ok: true)
                .Message("Vous devez être connecter à internet", "OK")
                .Fenetre<Form3>(f => f.Close())
                .Message("Le téléchargement de l'installateur est en cous, merci de patianter", "OK")
                .Fenetre<Form3>(f => { })
                .Jouer();
        }
    }
}
