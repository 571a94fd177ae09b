/*
 * Shows the progress of the installer download started by Form1, whose download events fill
 * ProgressBar1 and the title. The window refuses to close until Form1 sets Fermer to 0 when the
 * download completes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace utilitaires
{
    public partial class Form3 : Form
    {

        private IContainer components;

        /// <summary>
        /// Fermer starts at 1, so closing is refused until a caller sets it to any other value.
        /// </summary>
        public Form3()
        {
            Load += new EventHandler(Form3_Load);
            Closing += new System.ComponentModel.CancelEventHandler(Form3_Closing);
            Fermer = 1;
            InitializeComponent();
        }

        /// <summary>
        /// Any value other than 1 lets the window close; in the code here, only Form1's completion
        /// handler sets it, to 0.
        /// </summary>
        public int Fermer;

        private void Form3_Load(object sender, EventArgs e)
        {
            // Takes its background colour from Form1 so the dialog matches it.
            BackColor = My.MyProject.Forms.Form1.BackColor;
        }

        private void Form3_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling here also blocks the user's close button during the download and shows a
            // message instead.
            if (Fermer == 1)
            {
                e.Cancel = true;
                Interaction.MsgBox("Le téléchargement de l'installateur est en cous, merci de patianter", MsgBoxStyle.Exclamation);
            }
            else
            {
            }
        }
    }
}
