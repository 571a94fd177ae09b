using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace utilitaires
{
    [DesignerGenerated()]
    public partial class Form3 : Form
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            ProgressBar1 = new ProgressBar();
            SuspendLayout();
            ProgressBar1.Location = new Point(12, 12);
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new Size(537, 23);
            ProgressBar1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6.0F, 13.0F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(561, 44);
            ControlBox = false;
            Controls.Add(ProgressBar1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximumSize = new Size(577, 83);
            MinimumSize = new Size(577, 83);
            Name = "Form3";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Téléchargement en cours ...";
            TopMost = true;
            ResumeLayout(false);
        }

        internal ProgressBar ProgressBar1;
    }
}
