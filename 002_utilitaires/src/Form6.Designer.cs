using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace utilitaires {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form6 : global::System.Windows.Forms.Form {
        public Form6() {
            Load += new EventHandler(Form6_Load);
            Closing += Form6_Closing;
            Fermer = 1;
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components is not null) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent() {
            components = new global::System.ComponentModel.Container();
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form6));
            BackgroundWorker1 = new global::System.ComponentModel.BackgroundWorker();
            ProgressBar1 = new global::System.Windows.Forms.ProgressBar();
            Timer1 = new global::System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // ProgressBar1
            // 
            ProgressBar1.Location = new global::System.Drawing.Point(12, 11);
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new global::System.Drawing.Size(273, 23);
            ProgressBar1.Style = global::System.Windows.Forms.ProgressBarStyle.Marquee;
            ProgressBar1.TabIndex = 2;
            ProgressBar1.UseWaitCursor = true;
            // 
            // Form6
            // 
            Timer1.Enabled = true;
            Timer1.Interval = 1000;
            AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(297, 45);
            Controls.Add(ProgressBar1);
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new global::System.Drawing.Size(313, 84);
            MinimizeBox = false;
            MinimumSize = new global::System.Drawing.Size(313, 84);
            Name = "Form6";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Restauration de la version précédente";
            ResumeLayout(false);
        }

        private global::System.ComponentModel.IContainer components;
        private global::System.ComponentModel.BackgroundWorker _BackgroundWorker1;

        internal virtual global::System.ComponentModel.BackgroundWorker BackgroundWorker1 {
            get {
                return _BackgroundWorker1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                DoWorkEventHandler value1 = BackgroundWorker1_DoWork;
                RunWorkerCompletedEventHandler value2 = BackgroundWorker1_RunWorkerCompleted;
                if (_BackgroundWorker1 != null) {
                    _BackgroundWorker1.DoWork -= value1;
                    _BackgroundWorker1.RunWorkerCompleted -= value2;
                }

                _BackgroundWorker1 = value;
                if (_BackgroundWorker1 != null) {
                    _BackgroundWorker1.DoWork += value1;
                    _BackgroundWorker1.RunWorkerCompleted += value2;
                }
            }
        }

        private global::System.Windows.Forms.ProgressBar _ProgressBar1;

        internal virtual global::System.Windows.Forms.ProgressBar ProgressBar1 {
            get {
                return _ProgressBar1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ProgressBar1 = value;
            }
        }

        private global::System.Windows.Forms.Timer _Timer1;

        internal virtual global::System.Windows.Forms.Timer Timer1 {
            get {
                return _Timer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value1 = new EventHandler(Timer1_Tick);
                global::System.Windows.Forms.Timer value2 = _Timer1;
                if (value2 is not null) {
                    value2.Tick -= value1;
                }

                _Timer1 = value;
                value2 = _Timer1;
                if (value2 is not null) {
                    value2.Tick += value1;
                }
            }
        }
    }
}
