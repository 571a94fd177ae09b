/*
 * Checks what Form1 shows and writes when it opens, using real files under fresh data folders.
 * Each test first calls Scenario.NouvellesDonnees, so the files written before Demarrer are what
 * the form reads on opening. Demarrer plays a one-window scenario and returns the window title and
 * the backup list. The "interface" collection keeps these tests from running in parallel with the
 * other classes in that collection.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace utilitaires.Tests
{
    [Collection("interface")]
    public class DemarrageTests
    {
        /// <summary>
        /// Path of lançer.txt under a given data folder, so the same check works for the
        /// application folder, an alternate folder and the default one.
        /// </summary>
        private static string Lancer(string dossier) => Path.Combine(dossier, "lecteur média/paramètres/widgets/lançer.txt");

        /// <summary>
        /// Opens Form1 once and captures, while it is shown, its title and its list items joined by
        /// commas; one backup lundi.zip gives { "Utilitaire v1.2", "lundi.zip" }. vu is set only
        /// inside the callback.
        /// </summary>
        private static string[] Demarrer()
        {
            string[] vu = null;
            // Items are cast to object so string.Join uses each item's ToString.
            new Scenario().Fenetre<Form1>(f => vu = new[] { f.Text, string.Join(",", f.ListBox1.Items.Cast<object>()) }).Jouer();
            return vu;
        }

        [Fact]
        public void Demarrage_remet_lancer_a_zero_et_liste_les_backups()
        {
            Scenario.NouvellesDonnees();
            // Starting from 1 lets the test see that opening the form writes 0 back.
            File.WriteAllText(Lancer(Scenario.Donnees), "1");
            File.WriteAllText(Path.Combine(Scenario.Backups, "mes backup/lundi.zip"), "");
            Assert.Equal(new[] { "Utilitaire v1.2", "lundi.zip" }, Demarrer());
            // Trim accepts a trailing newline in what the form writes.
            Assert.Equal("0", File.ReadAllText(Lancer(Scenario.Donnees)).Trim());
        }

        [Fact]
        public void Demarrage_prend_le_dossier_integre_puis_celui_de_appli_txt()
        {
            Scenario.NouvellesDonnees();
            // exe is the application's own folder, which this test fills and must clean up
            // afterwards.
            string exe = Application.StartupPath, ailleurs = Path.Combine(Scenario.Donnees, "ailleurs");
            try
            {
                // With data in the application folder, the form must list its backup and write
                // lançer.txt there.
                Scenario.NouvellesDonnees(exe);
                File.WriteAllText(Path.Combine(exe, "lecteur média backup/mes backup/integre.zip"), "");
                Assert.Equal("integre.zip", Demarrer()[1]);
                Assert.True(File.Exists(Lancer(exe)));

                Scenario.NouvellesDonnees(ailleurs);
                File.WriteAllText(Path.Combine(ailleurs, "lecteur média backup/mes backup/appli.zip"), "");
                // Once appli.txt in the application folder names ailleurs, that folder wins: its
                // backup is listed and the default folder gets no lançer.txt.
                File.WriteAllText(Path.Combine(exe, "appli.txt"), ailleurs + "\n");
                Assert.Equal("appli.zip", Demarrer()[1]);
                Assert.True(File.Exists(Lancer(ailleurs)));
                Assert.False(File.Exists(Lancer(Scenario.Donnees)));
            }
            finally
            {
                // The application folder outlives the test, so its data folders and appli.txt are
                // removed even when an assertion fails.
                Scenario.Effacer(Path.Combine(exe, "lecteur média"), Path.Combine(exe, "lecteur média backup"));
                File.Delete(Path.Combine(exe, "appli.txt"));
            }
        }

        /// <summary>
        /// Each row gives the theme number, the expected background ARGB and the expected text
        /// ARGB. Theme 2 expects grey 64,64,64 on white text, not the bleu files; theme 3 expects
        /// exactly the bleu files, 10,20,30 and 200,210,220.
        /// </summary>
        [Theory]
        [InlineData("2", 255, 64, 64, 64, 255, 255, 255, 255)]
        [InlineData("3", 255, 10, 20, 30, 255, 200, 210, 220)]
        public void Theme_colore_Form1_et_ses_dialogues(string theme, int a, int r, int g, int b, int pa, int pr, int pg, int pb)
        {
            Scenario.NouvellesDonnees();
            File.WriteAllText(Path.Combine(Scenario.Lecteur, "théme.txt"), theme + "\n");
            Directory.CreateDirectory(Path.Combine(Scenario.Lecteur, "Théme/bleu"));
            // Théme select.txt names the folder bleu, whose colour files hold alpha, red, green
            // and blue, one per line.
            File.WriteAllText(Path.Combine(Scenario.Lecteur, "Théme/Théme select.txt"), "bleu\n");
            File.WriteAllText(Path.Combine(Scenario.Lecteur, "Théme/bleu/colorplans.txt"), "255\n10\n20\n30\n");
            File.WriteAllText(Path.Combine(Scenario.Lecteur, "Théme/bleu/colorpolice.txt"), "255\n200\n210\n220\n");
            // A backup must exist, or Button6 reports that none was found and Form5 is not left
            // open.
            File.WriteAllText(Path.Combine(Scenario.Backups, "mes backup/lundi.zip"), "");
            Color fond = default, police = default, dialogue = default, policeDialogue = default;
            new Scenario()
                .Fenetre<Form1>(f =>
                {
                    fond = f.Button1.BackColor;
                    police = f.Button1.ForeColor;
                    f.Button6.PerformClick();
                })
                .Fenetre<Form5>(f =>
                {
                    dialogue = f.BackColor;
                    policeDialogue = f.Button1.ForeColor;
                    f.Close();
                })
                .Jouer();
            // Colours are compared through ToArgb because Color equality also compares names, so a
            // named colour differs from the same FromArgb value.
            Assert.Equal(Color.FromArgb(a, r, g, b).ToArgb(), fond.ToArgb());
            Assert.Equal(Color.FromArgb(pa, pr, pg, pb).ToArgb(), police.ToArgb());
            Assert.Equal(fond.ToArgb(), dialogue.ToArgb());
            Assert.Equal(police.ToArgb(), policeDialogue.ToArgb());
        }
    }
}
