namespace utilitaires
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form3 : global::System.Windows.Forms.Form
    {

        // La méthode substituée Dispose du formulaire pour nettoyer la liste des composants.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form.
        // Il peut être modifié en utilisant le Concepteur Windows Form.  
        // Ne pas le modifier en utilisant l'éditeur de code.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form3));
            ProgressBar1 = new global::System.Windows.Forms.ProgressBar();
            SuspendLayout();
            // 
            // ProgressBar1
            // 
            ProgressBar1.Location = new global::System.Drawing.Point(12, 12);
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new global::System.Drawing.Size(299, 23);
            ProgressBar1.TabIndex = 0;
            // 
            // Form3
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(323, 48);
            Controls.Add(ProgressBar1);
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new global::System.Drawing.Size(339, 87);
            MinimizeBox = false;
            MinimumSize = new global::System.Drawing.Size(339, 87);
            Name = "Form3";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Téléchargement de lecteur média";
            TopMost = true;
            ResumeLayout(false);
        }

        private global::System.Windows.Forms.ProgressBar _ProgressBar1;

        internal virtual global::System.Windows.Forms.ProgressBar ProgressBar1
        {
            get
            {
                return _ProgressBar1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ProgressBar1 = value;
            }
        }
    }
}
