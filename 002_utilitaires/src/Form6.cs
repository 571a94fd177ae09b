/*
 * Restores a previous version of the program by emptying its install folder and unpacking a saved
 * archive into it, then launches a restart program and ends the app. The timer's first tick clears
 * the folder and starts the worker, the worker unpacks off the UI thread, and its completion
 * handler cleans up. Fermer stays 1 until completion and blocks closing the window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static utilitaires.Module1;

namespace utilitaires {
    public partial class Form6 {
        /// <summary>
        /// Boxed int: 1 while restoring, 0 once the worker has finished, whether or not it
        /// succeeded.
        /// </summary>
        private object Fermer;
        
        private void Form6_Load(object sender, EventArgs e) {
            BackColor = My.MyProject.Forms.Form1.BackColor;
        }

        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
            // The first line of appli.txt names the install folder. Any exception here reaches
            // RunWorkerCompleted as e.Error.
            var tabmisajour = System.IO.File.ReadAllLines(misajours + "appli.txt");
            System.IO.Compression.ZipFile.ExtractToDirectory(dosentère + @"\version présédante.zip", tabmisajour[0]);
        }

        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            var tabmisajour = System.IO.File.ReadAllLines(misajours + "appli.txt");
            Fermer = 0;
            // On failure the archive and utilitaire.txt are kept, so that the next start tries again.
            if (e.Error is not null) {
                Interaction.MsgBox("Impossible de restaurer la version précédente", MsgBoxStyle.Exclamation);
                return;
            }

            if (System.IO.File.Exists(dosentère + @"\version présédante.zip"))
                System.IO.File.Delete(dosentère + @"\version présédante.zip");
            else
            {
            }

            Interaction.MsgBox("Restauration terminer", MsgBoxStyle.Information);
            // Written only after a successful restore, as two lines holding 0.
            var sw0 = new System.IO.StreamWriter(utilitairestemp);
            sw0.WriteLine(0);
            sw0.WriteLine(0);
            sw0.Close();
            try {
                // rememarage.exe is taken from the restored folder. If it can't be started, the
                // user is told and the app still ends.
                Process.Start(tabmisajour[0] + @"\rememarage.exe");
                ProjectData.EndApp();
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Impossible de trouver le lecteur", MsgBoxStyle.Exclamation);
                ProjectData.EndApp();
                ProjectData.ClearProjectError();
            }

            ProjectData.EndApp();
        }

        private void Form6_Closing(object sender, CancelEventArgs e) {
            // Fermer becomes 0 in RunWorkerCompleted, even on failure, so the window can only be
            // closed after the worker ends.
            if (Operators.ConditionalCompareObjectEqual(Fermer, 1, false)) {
                e.Cancel = true;
                Interaction.MsgBox("Restauration en cours, merci de patienter", MsgBoxStyle.Exclamation);
            } else {
            }
        }

        private void Timer1_Tick(object sender, EventArgs e) {
            // Stopped first so the restore starts only once.
            Timer1.Stop();
            var tabmisajour = System.IO.File.ReadAllLines(misajours + "appli.txt");
            // Only files directly in the folder are removed, not subfolders. ExtractToDirectory
            // throws if a file it writes already exists.
            string[] file = System.IO.Directory.GetFiles(tabmisajour[0]);
            foreach ( string fl in file )
            {
                System.IO.File.Delete(fl);
            }

            BackgroundWorker1.RunWorkerAsync();
        }
    }
}
