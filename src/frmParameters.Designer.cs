namespace RuchTowaru {
    partial class frmParameters {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameters));
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chSymbol = new System.Windows.Forms.CheckBox();
            this.chNazwa = new System.Windows.Forms.CheckBox();
            this.chGrupa = new System.Windows.Forms.CheckBox();
            this.chWartoscMagPoczatkowa = new System.Windows.Forms.CheckBox();
            this.chIloscPrzyjeta = new System.Windows.Forms.CheckBox();
            this.chWartoscPrzyjec = new System.Windows.Forms.CheckBox();
            this.chWartoscMagPrzyjec = new System.Windows.Forms.CheckBox();
            this.chIloscWydana = new System.Windows.Forms.CheckBox();
            this.chWartoscWydan = new System.Windows.Forms.CheckBox();
            this.chWartoscMagWydan = new System.Windows.Forms.CheckBox();
            this.chIloscSprzedana = new System.Windows.Forms.CheckBox();
            this.chWartoscSprzedazy = new System.Windows.Forms.CheckBox();
            this.chWartoscMagSprzedazy = new System.Windows.Forms.CheckBox();
            this.chStanKoncowy = new System.Windows.Forms.CheckBox();
            this.chWartoscMagKoncowa = new System.Windows.Forms.CheckBox();
            this.chStanPoczatkowy = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chIloscWydanWew = new System.Windows.Forms.CheckBox();
            this.chIloscPrzyjecWew = new System.Windows.Forms.CheckBox();
            this.chIloscKupiona = new System.Windows.Forms.CheckBox();
            this.chWartoscZakupow = new System.Windows.Forms.CheckBox();
            this.chWartoscMagZakupow = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbFormula = new System.Windows.Forms.RadioButton();
            this.rbWartosc = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(445, 12);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(78, 31);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.CmdOKClick);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(445, 49);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(78, 31);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(242, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Zaznacz kolumny, które mają zostać wyświetlone:";
            // 
            // chSymbol
            // 
            this.chSymbol.AutoSize = true;
            this.chSymbol.Checked = true;
            this.chSymbol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chSymbol.Enabled = false;
            this.chSymbol.Location = new System.Drawing.Point(15, 35);
            this.chSymbol.Name = "chSymbol";
            this.chSymbol.Size = new System.Drawing.Size(95, 17);
            this.chSymbol.TabIndex = 0;
            this.chSymbol.Text = "Symbol towaru";
            this.chSymbol.UseVisualStyleBackColor = true;
            // 
            // chNazwa
            // 
            this.chNazwa.AutoSize = true;
            this.chNazwa.Location = new System.Drawing.Point(15, 57);
            this.chNazwa.Name = "chNazwa";
            this.chNazwa.Size = new System.Drawing.Size(94, 17);
            this.chNazwa.TabIndex = 1;
            this.chNazwa.Text = "Nazwa towaru";
            this.chNazwa.UseVisualStyleBackColor = true;
            // 
            // chGrupa
            // 
            this.chGrupa.AutoSize = true;
            this.chGrupa.Location = new System.Drawing.Point(15, 79);
            this.chGrupa.Name = "chGrupa";
            this.chGrupa.Size = new System.Drawing.Size(98, 17);
            this.chGrupa.TabIndex = 2;
            this.chGrupa.Text = "Grupa towarów";
            this.chGrupa.UseVisualStyleBackColor = true;
            // 
            // chWartoscMagPoczatkowa
            // 
            this.chWartoscMagPoczatkowa.AutoSize = true;
            this.chWartoscMagPoczatkowa.Location = new System.Drawing.Point(15, 123);
            this.chWartoscMagPoczatkowa.Name = "chWartoscMagPoczatkowa";
            this.chWartoscMagPoczatkowa.Size = new System.Drawing.Size(192, 17);
            this.chWartoscMagPoczatkowa.TabIndex = 4;
            this.chWartoscMagPoczatkowa.Text = "Wartość magazynowa początkowa";
            this.chWartoscMagPoczatkowa.UseVisualStyleBackColor = true;
            // 
            // chIloscPrzyjeta
            // 
            this.chIloscPrzyjeta.AutoSize = true;
            this.chIloscPrzyjeta.Location = new System.Drawing.Point(15, 145);
            this.chIloscPrzyjeta.Name = "chIloscPrzyjeta";
            this.chIloscPrzyjeta.Size = new System.Drawing.Size(87, 17);
            this.chIloscPrzyjeta.TabIndex = 5;
            this.chIloscPrzyjeta.Text = "Ilość przyjęta";
            this.chIloscPrzyjeta.UseVisualStyleBackColor = true;
            // 
            // chWartoscPrzyjec
            // 
            this.chWartoscPrzyjec.AutoSize = true;
            this.chWartoscPrzyjec.Location = new System.Drawing.Point(15, 190);
            this.chWartoscPrzyjec.Name = "chWartoscPrzyjec";
            this.chWartoscPrzyjec.Size = new System.Drawing.Size(102, 17);
            this.chWartoscPrzyjec.TabIndex = 7;
            this.chWartoscPrzyjec.Text = "Wartość przyjęć";
            this.chWartoscPrzyjec.UseVisualStyleBackColor = true;
            // 
            // chWartoscMagPrzyjec
            // 
            this.chWartoscMagPrzyjec.AutoSize = true;
            this.chWartoscMagPrzyjec.Location = new System.Drawing.Point(15, 212);
            this.chWartoscMagPrzyjec.Name = "chWartoscMagPrzyjec";
            this.chWartoscMagPrzyjec.Size = new System.Drawing.Size(167, 17);
            this.chWartoscMagPrzyjec.TabIndex = 8;
            this.chWartoscMagPrzyjec.Text = "Wartość magazynowa przyjęć";
            this.chWartoscMagPrzyjec.UseVisualStyleBackColor = true;
            // 
            // chIloscWydana
            // 
            this.chIloscWydana.AutoSize = true;
            this.chIloscWydana.Location = new System.Drawing.Point(233, 35);
            this.chIloscWydana.Name = "chIloscWydana";
            this.chIloscWydana.Size = new System.Drawing.Size(88, 17);
            this.chIloscWydana.TabIndex = 12;
            this.chIloscWydana.Text = "Ilość wydana";
            this.chIloscWydana.UseVisualStyleBackColor = true;
            // 
            // chWartoscWydan
            // 
            this.chWartoscWydan.AutoSize = true;
            this.chWartoscWydan.Location = new System.Drawing.Point(233, 79);
            this.chWartoscWydan.Name = "chWartoscWydan";
            this.chWartoscWydan.Size = new System.Drawing.Size(100, 17);
            this.chWartoscWydan.TabIndex = 14;
            this.chWartoscWydan.Text = "Wartość wydań";
            this.chWartoscWydan.UseVisualStyleBackColor = true;
            // 
            // chWartoscMagWydan
            // 
            this.chWartoscMagWydan.AutoSize = true;
            this.chWartoscMagWydan.Location = new System.Drawing.Point(233, 101);
            this.chWartoscMagWydan.Name = "chWartoscMagWydan";
            this.chWartoscMagWydan.Size = new System.Drawing.Size(165, 17);
            this.chWartoscMagWydan.TabIndex = 15;
            this.chWartoscMagWydan.Text = "Wartość magazynowa wydań";
            this.chWartoscMagWydan.UseVisualStyleBackColor = true;
            // 
            // chIloscSprzedana
            // 
            this.chIloscSprzedana.AutoSize = true;
            this.chIloscSprzedana.Location = new System.Drawing.Point(233, 123);
            this.chIloscSprzedana.Name = "chIloscSprzedana";
            this.chIloscSprzedana.Size = new System.Drawing.Size(100, 17);
            this.chIloscSprzedana.TabIndex = 16;
            this.chIloscSprzedana.Text = "Ilość sprzedana";
            this.chIloscSprzedana.UseVisualStyleBackColor = true;
            // 
            // chWartoscSprzedazy
            // 
            this.chWartoscSprzedazy.AutoSize = true;
            this.chWartoscSprzedazy.Location = new System.Drawing.Point(233, 145);
            this.chWartoscSprzedazy.Name = "chWartoscSprzedazy";
            this.chWartoscSprzedazy.Size = new System.Drawing.Size(116, 17);
            this.chWartoscSprzedazy.TabIndex = 17;
            this.chWartoscSprzedazy.Text = "Wartość sprzedaży";
            this.chWartoscSprzedazy.UseVisualStyleBackColor = true;
            // 
            // chWartoscMagSprzedazy
            // 
            this.chWartoscMagSprzedazy.AutoSize = true;
            this.chWartoscMagSprzedazy.Location = new System.Drawing.Point(233, 167);
            this.chWartoscMagSprzedazy.Name = "chWartoscMagSprzedazy";
            this.chWartoscMagSprzedazy.Size = new System.Drawing.Size(181, 17);
            this.chWartoscMagSprzedazy.TabIndex = 18;
            this.chWartoscMagSprzedazy.Text = "Wartość magazynowa sprzedaży";
            this.chWartoscMagSprzedazy.UseVisualStyleBackColor = true;
            // 
            // chStanKoncowy
            // 
            this.chStanKoncowy.AutoSize = true;
            this.chStanKoncowy.Location = new System.Drawing.Point(233, 189);
            this.chStanKoncowy.Name = "chStanKoncowy";
            this.chStanKoncowy.Size = new System.Drawing.Size(94, 17);
            this.chStanKoncowy.TabIndex = 19;
            this.chStanKoncowy.Text = "Stan końcowy";
            this.chStanKoncowy.UseVisualStyleBackColor = true;
            // 
            // chWartoscMagKoncowa
            // 
            this.chWartoscMagKoncowa.AutoSize = true;
            this.chWartoscMagKoncowa.Location = new System.Drawing.Point(233, 211);
            this.chWartoscMagKoncowa.Name = "chWartoscMagKoncowa";
            this.chWartoscMagKoncowa.Size = new System.Drawing.Size(178, 17);
            this.chWartoscMagKoncowa.TabIndex = 20;
            this.chWartoscMagKoncowa.Text = "Wartość magazynowa końcowa";
            this.chWartoscMagKoncowa.UseVisualStyleBackColor = true;
            // 
            // chStanPoczatkowy
            // 
            this.chStanPoczatkowy.AutoSize = true;
            this.chStanPoczatkowy.Location = new System.Drawing.Point(15, 101);
            this.chStanPoczatkowy.Name = "chStanPoczatkowy";
            this.chStanPoczatkowy.Size = new System.Drawing.Size(108, 17);
            this.chStanPoczatkowy.TabIndex = 3;
            this.chStanPoczatkowy.Text = "Stan początkowy";
            this.chStanPoczatkowy.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chIloscWydanWew);
            this.groupBox1.Controls.Add(this.chIloscPrzyjecWew);
            this.groupBox1.Controls.Add(this.chIloscKupiona);
            this.groupBox1.Controls.Add(this.chWartoscZakupow);
            this.groupBox1.Controls.Add(this.chWartoscMagZakupow);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chNazwa);
            this.groupBox1.Controls.Add(this.chWartoscMagPoczatkowa);
            this.groupBox1.Controls.Add(this.chSymbol);
            this.groupBox1.Controls.Add(this.chIloscPrzyjeta);
            this.groupBox1.Controls.Add(this.chStanPoczatkowy);
            this.groupBox1.Controls.Add(this.chWartoscPrzyjec);
            this.groupBox1.Controls.Add(this.chGrupa);
            this.groupBox1.Controls.Add(this.chWartoscMagPrzyjec);
            this.groupBox1.Controls.Add(this.chWartoscMagKoncowa);
            this.groupBox1.Controls.Add(this.chIloscWydana);
            this.groupBox1.Controls.Add(this.chStanKoncowy);
            this.groupBox1.Controls.Add(this.chWartoscWydan);
            this.groupBox1.Controls.Add(this.chWartoscMagSprzedazy);
            this.groupBox1.Controls.Add(this.chWartoscMagWydan);
            this.groupBox1.Controls.Add(this.chWartoscSprzedazy);
            this.groupBox1.Controls.Add(this.chIloscSprzedana);
            this.groupBox1.Location = new System.Drawing.Point(7, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 303);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Widoczność kolumn";
            // 
            // chIloscWydanWew
            // 
            this.chIloscWydanWew.AutoSize = true;
            this.chIloscWydanWew.Location = new System.Drawing.Point(233, 55);
            this.chIloscWydanWew.Name = "chIloscWydanWew";
            this.chIloscWydanWew.Size = new System.Drawing.Size(153, 17);
            this.chIloscWydanWew.TabIndex = 13;
            this.chIloscWydanWew.Text = "Ilość wydań wewnętrznych";
            this.chIloscWydanWew.UseVisualStyleBackColor = true;
            // 
            // chIloscPrzyjecWew
            // 
            this.chIloscPrzyjecWew.AutoSize = true;
            this.chIloscPrzyjecWew.Location = new System.Drawing.Point(15, 168);
            this.chIloscPrzyjecWew.Name = "chIloscPrzyjecWew";
            this.chIloscPrzyjecWew.Size = new System.Drawing.Size(155, 17);
            this.chIloscPrzyjecWew.TabIndex = 6;
            this.chIloscPrzyjecWew.Text = "Ilość przyjęć wewnętrznych";
            this.chIloscPrzyjecWew.UseVisualStyleBackColor = true;
            // 
            // chIloscKupiona
            // 
            this.chIloscKupiona.AutoSize = true;
            this.chIloscKupiona.Location = new System.Drawing.Point(15, 234);
            this.chIloscKupiona.Name = "chIloscKupiona";
            this.chIloscKupiona.Size = new System.Drawing.Size(89, 17);
            this.chIloscKupiona.TabIndex = 9;
            this.chIloscKupiona.Text = "Ilość kupiona";
            this.chIloscKupiona.UseVisualStyleBackColor = true;
            // 
            // chWartoscZakupow
            // 
            this.chWartoscZakupow.AutoSize = true;
            this.chWartoscZakupow.Location = new System.Drawing.Point(15, 256);
            this.chWartoscZakupow.Name = "chWartoscZakupow";
            this.chWartoscZakupow.Size = new System.Drawing.Size(112, 17);
            this.chWartoscZakupow.TabIndex = 10;
            this.chWartoscZakupow.Text = "Wartość zakupów";
            this.chWartoscZakupow.UseVisualStyleBackColor = true;
            // 
            // chWartoscMagZakupow
            // 
            this.chWartoscMagZakupow.AutoSize = true;
            this.chWartoscMagZakupow.Location = new System.Drawing.Point(15, 278);
            this.chWartoscMagZakupow.Name = "chWartoscMagZakupow";
            this.chWartoscMagZakupow.Size = new System.Drawing.Size(177, 17);
            this.chWartoscMagZakupow.TabIndex = 11;
            this.chWartoscMagZakupow.Text = "Wartość magazynowa zakupów";
            this.chWartoscMagZakupow.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbFormula);
            this.groupBox2.Controls.Add(this.rbWartosc);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(7, 317);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(432, 67);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Eksport do pliku XLSX";
            // 
            // rbFormula
            // 
            this.rbFormula.AutoSize = true;
            this.rbFormula.Location = new System.Drawing.Point(187, 37);
            this.rbFormula.Name = "rbFormula";
            this.rbFormula.Size = new System.Drawing.Size(125, 17);
            this.rbFormula.TabIndex = 2;
            this.rbFormula.Text = "formuła obliczeniowa";
            this.rbFormula.UseVisualStyleBackColor = true;
            // 
            // rbWartosc
            // 
            this.rbWartosc.AutoSize = true;
            this.rbWartosc.Checked = true;
            this.rbWartosc.Location = new System.Drawing.Point(15, 37);
            this.rbWartosc.Name = "rbWartosc";
            this.rbWartosc.Size = new System.Drawing.Size(156, 17);
            this.rbWartosc.TabIndex = 1;
            this.rbWartosc.TabStop = true;
            this.rbWartosc.Text = "obliczone wartości liczbowe";
            this.rbWartosc.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Eksport podsumowania kolumn jako:";
            // 
            // frmParameters
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(530, 392);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry";
            this.Load += new System.EventHandler(this.FrmParametersLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.CheckBox chWartoscMagZakupow;
        private System.Windows.Forms.CheckBox chWartoscZakupow;
        private System.Windows.Forms.CheckBox chIloscKupiona;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbWartosc;
        private System.Windows.Forms.RadioButton rbFormula;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chStanPoczatkowy;
        private System.Windows.Forms.CheckBox chWartoscMagKoncowa;
        private System.Windows.Forms.CheckBox chStanKoncowy;
        private System.Windows.Forms.CheckBox chWartoscMagSprzedazy;
        private System.Windows.Forms.CheckBox chWartoscSprzedazy;
        private System.Windows.Forms.CheckBox chIloscSprzedana;
        private System.Windows.Forms.CheckBox chWartoscMagWydan;
        private System.Windows.Forms.CheckBox chWartoscWydan;
        private System.Windows.Forms.CheckBox chIloscWydana;
        private System.Windows.Forms.CheckBox chWartoscMagPrzyjec;
        private System.Windows.Forms.CheckBox chWartoscPrzyjec;
        private System.Windows.Forms.CheckBox chIloscPrzyjeta;
        private System.Windows.Forms.CheckBox chWartoscMagPoczatkowa;
        private System.Windows.Forms.CheckBox chGrupa;
        private System.Windows.Forms.CheckBox chNazwa;
        private System.Windows.Forms.CheckBox chSymbol;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.CheckBox chIloscWydanWew;
        private System.Windows.Forms.CheckBox chIloscPrzyjecWew;
    }
}
