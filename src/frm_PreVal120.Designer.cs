using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace PreValFormato120
{
    [DesignerGenerated()]
    public partial class frm_PreVal120 : System.Windows.Forms.Form
    {
        public frm_PreVal120()
        {
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frm_PreVal120_FormClosing);
            Load += new System.EventHandler(frm_PreVal120_Load);
            _Msg = new global::System.Text.StringBuilder();
            CantidadErrores = 0;
            plinea = 0.0;
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_PreVal120));
            txtRnc = new System.Windows.Forms.TextBox();
            Label2 = new System.Windows.Forms.Label();
            txtPeriodo = new System.Windows.Forms.TextBox();
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            Label5 = new System.Windows.Forms.Label();
            txtpath = new System.Windows.Forms.TextBox();
            txtOpenDialog = new System.Windows.Forms.Button();
            btnVerified = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            Label7 = new System.Windows.Forms.Label();
            lblTotalR = new System.Windows.Forms.Label();
            lblErrores = new System.Windows.Forms.Label();
            btnGuardar = new System.Windows.Forms.Button();
            btnVerErr = new System.Windows.Forms.Button();
            txtError = new System.Windows.Forms.TextBox();
            lblVersion = new System.Windows.Forms.Label();
            Label11 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            cbFormato = new System.Windows.Forms.ComboBox();
            Label12 = new System.Windows.Forms.Label();
            Label9 = new System.Windows.Forms.Label();
            lblRegAct = new System.Windows.Forms.Label();
            Label8 = new System.Windows.Forms.Label();
            lblDetalleBarra = new System.Windows.Forms.Label();
            lblPeriodo = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // txtRnc
            // 
            txtRnc.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtRnc.Location = new System.Drawing.Point(114, 80);
            txtRnc.MaxLength = 11;
            txtRnc.Name = "txtRnc";
            txtRnc.Size = new System.Drawing.Size(183, 18);
            txtRnc.TabIndex = 1;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.BackColor = System.Drawing.Color.Transparent;
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label2.Location = new System.Drawing.Point(17, 83);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(61, 13);
            Label2.TabIndex = 3;
            Label2.Text = "Rnc/Cédula";
            // 
            // txtPeriodo
            // 
            txtPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtPeriodo.Location = new System.Drawing.Point(114, 101);
            txtPeriodo.MaxLength = 6;
            txtPeriodo.Name = "txtPeriodo";
            txtPeriodo.Size = new System.Drawing.Size(75, 18);
            txtPeriodo.TabIndex = 2;
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.Filter = "ASCII files (*.txt)|*.txt|PRN files (*.prn)|*.prn";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.BackColor = System.Drawing.Color.Transparent;
            Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label5.Location = new System.Drawing.Point(17, 124);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(61, 13);
            Label5.TabIndex = 13;
            Label5.Text = "Documento";
            // 
            // txtpath
            // 
            txtpath.Enabled = false;
            txtpath.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtpath.Location = new System.Drawing.Point(114, 122);
            txtpath.Name = "txtpath";
            txtpath.Size = new System.Drawing.Size(155, 18);
            txtpath.TabIndex = 5;
            // 
            // txtOpenDialog
            // 
            txtOpenDialog.Location = new System.Drawing.Point(273, 121);
            txtOpenDialog.Name = "txtOpenDialog";
            txtOpenDialog.Size = new System.Drawing.Size(24, 20);
            txtOpenDialog.TabIndex = 6;
            txtOpenDialog.Text = "...";
            txtOpenDialog.UseVisualStyleBackColor = true;
            // 
            // btnVerified
            // 
            btnVerified.Location = new System.Drawing.Point(360, 174);
            btnVerified.Name = "btnVerified";
            btnVerified.Size = new System.Drawing.Size(57, 23);
            btnVerified.TabIndex = 7;
            btnVerified.Text = "Verificar";
            btnVerified.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Enabled = false;
            btnCancel.Location = new System.Drawing.Point(422, 174);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(58, 23);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancelar";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.BackColor = System.Drawing.Color.Transparent;
            Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label7.Location = new System.Drawing.Point(334, 67);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(84, 13);
            Label7.TabIndex = 17;
            Label7.Text = "Total Registro";
            // 
            // lblTotalR
            // 
            lblTotalR.BackColor = System.Drawing.Color.Transparent;
            lblTotalR.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTotalR.Location = new System.Drawing.Point(465, 67);
            lblTotalR.Name = "lblTotalR";
            lblTotalR.Size = new System.Drawing.Size(96, 13);
            lblTotalR.TabIndex = 20;
            lblTotalR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblErrores
            // 
            lblErrores.BackColor = System.Drawing.Color.Transparent;
            lblErrores.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblErrores.Location = new System.Drawing.Point(465, 108);
            lblErrores.Name = "lblErrores";
            lblErrores.Size = new System.Drawing.Size(96, 13);
            lblErrores.TabIndex = 22;
            lblErrores.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnGuardar
            // 
            btnGuardar.Location = new System.Drawing.Point(484, 174);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new System.Drawing.Size(62, 23);
            btnGuardar.TabIndex = 25;
            btnGuardar.Text = "Guardar";
            btnGuardar.UseVisualStyleBackColor = true;
            btnGuardar.Visible = false;
            // 
            // btnVerErr
            // 
            btnVerErr.Location = new System.Drawing.Point(478, 146);
            btnVerErr.Name = "btnVerErr";
            btnVerErr.Size = new System.Drawing.Size(68, 23);
            btnVerErr.TabIndex = 27;
            btnVerErr.Text = "Ver Errores";
            btnVerErr.UseVisualStyleBackColor = true;
            btnVerErr.Visible = false;
            // 
            // txtError
            // 
            txtError.BackColor = System.Drawing.Color.White;
            txtError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtError.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtError.Location = new System.Drawing.Point(19, 220);
            txtError.Multiline = true;
            txtError.Name = "txtError";
            txtError.ReadOnly = true;
            txtError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtError.Size = new System.Drawing.Size(544, 69);
            txtError.TabIndex = 28;
            // 
            // lblVersion
            // 
            lblVersion.BackColor = System.Drawing.Color.Transparent;
            lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblVersion.Location = new System.Drawing.Point(456, 44);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(115, 13);
            lblVersion.TabIndex = 29;
            lblVersion.Text = "lblVersion";
            lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.BackColor = System.Drawing.Color.Transparent;
            Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label11.Location = new System.Drawing.Point(301, 330);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(270, 13);
            Label11.TabIndex = 30;
            Label11.Text = "Copyright OBLEMEX © 2015. Todos los Derechos Reservados";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BackColor = System.Drawing.Color.Transparent;
            Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label1.Location = new System.Drawing.Point(448, 318);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(123, 13);
            Label1.TabIndex = 31;
            Label1.Text = "Herramienta Gratuita";
            // 
            // cbFormato
            // 
            cbFormato.Enabled = false;
            cbFormato.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbFormato.FormattingEnabled = true;
            cbFormato.Items.AddRange(new object[] { "120 - Formato de Retencion de Impuestos a Cheques y Transferencias de Fondos" });
            cbFormato.Location = new System.Drawing.Point(114, 58);
            cbFormato.Name = "cbFormato";
            cbFormato.Size = new System.Drawing.Size(183, 20);
            cbFormato.TabIndex = 32;
            cbFormato.Text = "120 - Formato de Retencion de Impuestos a Cheques y Transferencias de Fondos";
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.BackColor = System.Drawing.Color.Transparent;
            Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label12.Location = new System.Drawing.Point(17, 61);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(45, 13);
            Label12.TabIndex = 33;
            Label12.Text = "Formato";
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.BackColor = System.Drawing.Color.Transparent;
            Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label9.Location = new System.Drawing.Point(334, 108);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(47, 13);
            Label9.TabIndex = 19;
            Label9.Text = "Errores";
            // 
            // lblRegAct
            // 
            lblRegAct.BackColor = System.Drawing.Color.Transparent;
            lblRegAct.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblRegAct.Location = new System.Drawing.Point(438, 87);
            lblRegAct.Name = "lblRegAct";
            lblRegAct.Size = new System.Drawing.Size(123, 13);
            lblRegAct.TabIndex = 21;
            lblRegAct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.BackColor = System.Drawing.Color.Transparent;
            Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Label8.Location = new System.Drawing.Point(334, 87);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(92, 13);
            Label8.TabIndex = 18;
            Label8.Text = "Registro Actual";
            // 
            // lblDetalleBarra
            // 
            lblDetalleBarra.BackColor = System.Drawing.Color.Transparent;
            lblDetalleBarra.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDetalleBarra.Location = new System.Drawing.Point(337, 122);
            lblDetalleBarra.Name = "lblDetalleBarra";
            lblDetalleBarra.Size = new System.Drawing.Size(199, 15);
            lblDetalleBarra.TabIndex = 26;
            lblDetalleBarra.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPeriodo
            // 
            lblPeriodo.AutoSize = true;
            lblPeriodo.BackColor = System.Drawing.Color.Transparent;
            lblPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPeriodo.Location = new System.Drawing.Point(17, 104);
            lblPeriodo.Name = "lblPeriodo";
            lblPeriodo.Size = new System.Drawing.Size(43, 13);
            lblPeriodo.TabIndex = 5;
            lblPeriodo.Text = "Periodo";
            // 
            // frm_PreVal120
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = (System.Drawing.Image)My.Resources.Resources.back;
            ClientSize = new System.Drawing.Size(584, 352);
            Controls.Add(Label12);
            Controls.Add(cbFormato);
            Controls.Add(Label1);
            Controls.Add(Label11);
            Controls.Add(lblVersion);
            Controls.Add(txtError);
            Controls.Add(btnVerErr);
            Controls.Add(lblDetalleBarra);
            Controls.Add(btnGuardar);
            Controls.Add(lblErrores);
            Controls.Add(lblRegAct);
            Controls.Add(lblTotalR);
            Controls.Add(Label9);
            Controls.Add(Label8);
            Controls.Add(Label7);
            Controls.Add(btnCancel);
            Controls.Add(btnVerified);
            Controls.Add(txtOpenDialog);
            Controls.Add(Label5);
            Controls.Add(txtpath);
            Controls.Add(lblPeriodo);
            Controls.Add(txtPeriodo);
            Controls.Add(Label2);
            Controls.Add(txtRnc);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frm_PreVal120";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Pre-Validador Formato 120";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.TextBox txtRnc { get; set; }

        internal virtual System.Windows.Forms.Label Label2 { get; set; }

        internal virtual System.Windows.Forms.TextBox txtPeriodo { get; set; }

        private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;

        internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1
        {
            get
            {
                return _OpenFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.CancelEventHandler value_FileOk = OpenFileDialog1_FileOk;
                if (_OpenFileDialog1 != null)
                {
                    _OpenFileDialog1.FileOk -= value_FileOk;
                }

                _OpenFileDialog1 = value;
                if (_OpenFileDialog1 != null)
                {
                    _OpenFileDialog1.FileOk += value_FileOk;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label5 { get; set; }

        internal virtual System.Windows.Forms.TextBox txtpath { get; set; }

        private System.Windows.Forms.Button _txtOpenDialog;

        internal virtual System.Windows.Forms.Button txtOpenDialog
        {
            get
            {
                return _txtOpenDialog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = txtOpenDialog_Click;
                if (_txtOpenDialog != null)
                {
                    _txtOpenDialog.Click -= value_Click;
                }

                _txtOpenDialog = value;
                if (_txtOpenDialog != null)
                {
                    _txtOpenDialog.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btnVerified;

        internal virtual System.Windows.Forms.Button btnVerified
        {
            get
            {
                return _btnVerified;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = btnVerified_Click;
                if (_btnVerified != null)
                {
                    _btnVerified.Click -= value_Click;
                }

                _btnVerified = value;
                if (_btnVerified != null)
                {
                    _btnVerified.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btnCancel;

        internal virtual System.Windows.Forms.Button btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = btnCancel_Click;
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= value_Click;
                }

                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label7 { get; set; }

        private System.Windows.Forms.Label _lblTotalR;

        internal virtual System.Windows.Forms.Label lblTotalR
        {
            get
            {
                return _lblTotalR;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = lblTotalR_Click;
                if (_lblTotalR != null)
                {
                    _lblTotalR.Click -= value_Click;
                }

                _lblTotalR = value;
                if (_lblTotalR != null)
                {
                    _lblTotalR.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblErrores { get; set; }

        private System.Windows.Forms.Button _btnGuardar;

        internal virtual System.Windows.Forms.Button btnGuardar
        {
            get
            {
                return _btnGuardar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = BtnGuardar_Click;
                if (_btnGuardar != null)
                {
                    _btnGuardar.Click -= value_Click;
                }

                _btnGuardar = value;
                if (_btnGuardar != null)
                {
                    _btnGuardar.Click += value_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btnVerErr;

        internal virtual System.Windows.Forms.Button btnVerErr
        {
            get
            {
                return _btnVerErr;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = btnVerErr_Click;
                if (_btnVerErr != null)
                {
                    _btnVerErr.Click -= value_Click;
                }

                _btnVerErr = value;
                if (_btnVerErr != null)
                {
                    _btnVerErr.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox txtError { get; set; }

        private System.Windows.Forms.Label _lblVersion;

        internal virtual System.Windows.Forms.Label lblVersion
        {
            get
            {
                return _lblVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = lblVersion_Click;
                if (_lblVersion != null)
                {
                    _lblVersion.Click -= value_Click;
                }

                _lblVersion = value;
                if (_lblVersion != null)
                {
                    _lblVersion.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label11 { get; set; }

        internal virtual System.Windows.Forms.Label Label1 { get; set; }

        internal virtual System.Windows.Forms.ComboBox cbFormato { get; set; }

        internal virtual System.Windows.Forms.Label Label12 { get; set; }

        internal virtual System.Windows.Forms.Label Label9 { get; set; }

        internal virtual System.Windows.Forms.Label lblRegAct { get; set; }

        internal virtual System.Windows.Forms.Label Label8 { get; set; }

        internal virtual System.Windows.Forms.Label lblDetalleBarra { get; set; }

        internal virtual System.Windows.Forms.Label lblPeriodo { get; set; }
    }
}
