/*
 * Restores a backup as soon as the window loads. It first empties the folder Module1.repertoire of
 * files and subfolders, then extracts the zip at Module1.selectecback into that folder on a
 * BackgroundWorker. When the worker finishes, the form reports the result and writes two zeros to
 * Module1.utilitairestemp. On success it then starts an executable from the application folder and
 * ends the application. Closing is refused while Fermer is 1, from construction until the worker
 * completes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace utilitaires
{
    public partial class Form4 : Form
    {

        private IContainer components;

        public Form4()
        {
            Load += new EventHandler(Form4_Load);
            Closing += new System.ComponentModel.CancelEventHandler(Form4_Closing);
            Fermer = 1;
            InitializeComponent();
        }

        /// <summary>
        /// Fermer is typed object and compared through the Visual Basic runtime in Form4_Closing.
        /// It holds 1 until RunWorkerCompleted sets it to 0.
        /// </summary>
        private object Fermer;

        private void Form4_Load(object sender, EventArgs e)
        {
            BackColor = My.MyProject.Forms.Form1.BackColor;
            // Clearing runs on the UI thread before extraction. ZipFile.ExtractToDirectory throws
            // if a destination file already exists.
            var Dossier = Directory.GetFiles(Module1.repertoire);
            for (int i = 0, loopTo = Dossier.Length - 1; i <= loopTo; i++)
            {
                string File = Dossier[i];
                System.IO.File.Delete(File);
            }

            var Dossier2 = Directory.GetDirectories(Module1.repertoire);
            for (int i = 0, loopTo1 = Dossier2.Length - 1; i <= loopTo1; i++)
            {
                string Folder = Dossier2[i];
                Directory.Delete(Folder, true);
            }

            // DoWork runs on a pool thread, and RunWorkerCompleted comes back on the UI thread.
            BackgroundWorker1.RunWorkerAsync();
        }

        private void BackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Any exception thrown here is caught by the BackgroundWorker and handed to
            // RunWorkerCompleted as e.Error.
            ZipFile.ExtractToDirectory(Module1.selectecback, Module1.repertoire);
        }

        private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Reset before the message boxes, so the window can be closed after either outcome.
            Fermer = 0;
            if (e.Error != null)
                Interaction.MsgBox("Impossible de restaurer la backup", MsgBoxStyle.Exclamation);
            else
                Interaction.MsgBox("Restauration terminer", MsgBoxStyle.Information);
            // Overwrites the file with two lines of 0, so that a failed restore is not tried again at the
            // next start; its backup stays in Module1.mesbackup.
            StreamWriter sw0 = new StreamWriter(Module1.utilitairestemp);
            sw0.WriteLine(0);
            sw0.WriteLine(0);
            sw0.Close();
            // On failure the form stays open and closable, and nothing is launched.
            if (e.Error != null)
                return;
            try
            {
                Process.Start(Application.StartupPath + "\\rememarage.exe");
                // The application is ended whether or not the executable could be started.
                ProjectData.EndApp();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Impossible de trouver le lecteur", MsgBoxStyle.Exclamation);
                ProjectData.EndApp();
                ProjectData.ClearProjectError();
            }
        }

        private void Form4_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The boxed Fermer is compared numerically with 1. Any other value lets the window
            // close.
            if (Operators.ConditionalCompareObjectEqual(Fermer, 1, false))
            {
                e.Cancel = true;
                Interaction.MsgBox("Restauration en cours, merci de patienter", MsgBoxStyle.Exclamation);
            }
            else
            {
            }
        }
    }
}
