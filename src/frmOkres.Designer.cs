namespace RuchTowaru {
    partial class frmOkres {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pnlMiesiac = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbMiesiac = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudRok = new System.Windows.Forms.NumericUpDown();
            this.pnlOkres = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpOd = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpDo = new System.Windows.Forms.DateTimePicker();
            this.pnlMiesiac.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRok)).BeginInit();
            this.pnlOkres.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(220, 12);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(78, 31);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(220, 49);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(78, 31);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // pnlMiesiac
            // 
            this.pnlMiesiac.Controls.Add(this.label1);
            this.pnlMiesiac.Controls.Add(this.cmbMiesiac);
            this.pnlMiesiac.Controls.Add(this.label2);
            this.pnlMiesiac.Controls.Add(this.nudRok);
            this.pnlMiesiac.Location = new System.Drawing.Point(12, 12);
            this.pnlMiesiac.Name = "pnlMiesiac";
            this.pnlMiesiac.Size = new System.Drawing.Size(195, 68);
            this.pnlMiesiac.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Miesiąc:";
            // 
            // cmbMiesiac
            // 
            this.cmbMiesiac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMiesiac.Items.AddRange(new object[] {
                    "styczeń",
                    "luty",
                    "marzec",
                    "kwiecień",
                    "maj",
                    "czerwiec",
                    "lipiec",
                    "sierpień",
                    "wrzesień",
                    "październik",
                    "listopad",
                    "grudzień"});
            this.cmbMiesiac.Location = new System.Drawing.Point(60, 6);
            this.cmbMiesiac.Name = "cmbMiesiac";
            this.cmbMiesiac.Size = new System.Drawing.Size(130, 21);
            this.cmbMiesiac.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Rok:";
            // 
            // nudRok
            // 
            this.nudRok.Location = new System.Drawing.Point(60, 38);
            this.nudRok.Maximum = new decimal(new int[] {
                    9998,
                    0,
                    0,
                    0});
            this.nudRok.Minimum = new decimal(new int[] {
                    1900,
                    0,
                    0,
                    0});
            this.nudRok.Name = "nudRok";
            this.nudRok.Size = new System.Drawing.Size(70, 20);
            this.nudRok.TabIndex = 3;
            this.nudRok.Value = new decimal(new int[] {
                    1900,
                    0,
                    0,
                    0});
            // 
            // pnlOkres
            // 
            this.pnlOkres.Controls.Add(this.label3);
            this.pnlOkres.Controls.Add(this.dtpOd);
            this.pnlOkres.Controls.Add(this.label4);
            this.pnlOkres.Controls.Add(this.dtpDo);
            this.pnlOkres.Location = new System.Drawing.Point(12, 12);
            this.pnlOkres.Name = "pnlOkres";
            this.pnlOkres.Size = new System.Drawing.Size(195, 68);
            this.pnlOkres.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Od:";
            // 
            // dtpOd
            // 
            this.dtpOd.CustomFormat = "dd-MM-yyyy";
            this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOd.Location = new System.Drawing.Point(60, 6);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.Size = new System.Drawing.Size(130, 20);
            this.dtpOd.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Do:";
            // 
            // dtpDo
            // 
            this.dtpDo.CustomFormat = "dd-MM-yyyy";
            this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDo.Location = new System.Drawing.Point(60, 38);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.Size = new System.Drawing.Size(130, 20);
            this.dtpDo.TabIndex = 3;
            // 
            // frmOkres
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(310, 92);
            this.Controls.Add(this.pnlMiesiac);
            this.Controls.Add(this.pnlOkres);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOkres";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Okres";
            this.pnlMiesiac.ResumeLayout(false);
            this.pnlMiesiac.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRok)).EndInit();
            this.pnlOkres.ResumeLayout(false);
            this.pnlOkres.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Panel pnlMiesiac;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbMiesiac;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudRok;
        private System.Windows.Forms.Panel pnlOkres;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpOd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpDo;
    }
}
