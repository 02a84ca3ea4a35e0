namespace ImportTowarow_Excel1
{
    partial class DodawanieTowarowForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.wyborSciezki1 = new Tworsoft.Controls.WyborSciezki();
            this.label2 = new System.Windows.Forms.Label();
            this.cbTypDokumentu = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Plik Excel (.xls, .xlsx):";
            // 
            // wyborSciezki1
            // 
            this.wyborSciezki1.Location = new System.Drawing.Point(146, 7);
            this.wyborSciezki1.Name = "wyborSciezki1";
            this.wyborSciezki1.Size = new System.Drawing.Size(426, 30);
            this.wyborSciezki1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Typ dokumentu:";
            // 
            // cbTypDokumentu
            // 
            this.cbTypDokumentu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypDokumentu.Items.AddRange(new object[] {
            "FS",
            "FZ",
            "MM",
            "PA",
            "PW",
            "PZ",
            "RW",
            "WZ",
            "ZD",
            "ZK",
            "PAf",
            "ZKzal"});
            this.cbTypDokumentu.Location = new System.Drawing.Point(149, 46);
            this.cbTypDokumentu.Name = "cbTypDokumentu";
            this.cbTypDokumentu.Size = new System.Drawing.Size(121, 21);
            this.cbTypDokumentu.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(416, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Importuj";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(497, 44);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Import zdjęć";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // DodawanieTowarowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 81);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cbTypDokumentu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.wyborSciezki1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DodawanieTowarowForm";
            this.Text = "Import towarów z Excela";
            this.Load += new System.EventHandler(this.DodawanieTowarowForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Tworsoft.Controls.WyborSciezki wyborSciezki1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbTypDokumentu;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
