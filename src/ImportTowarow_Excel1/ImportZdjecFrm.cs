/*
 * Lists the files of a chosen folder in a grid, matches each file name to an active product by
 * symbol, and imports the checked files as pictures of those products. Loading the list builds a
 * DataTable with the columns Zaznacz, Plik, Symbol towaru and tw_id, and binds it to the grid; the
 * import handler then reads those same columns back from the grid rows. Import runs in two phases:
 * first, when the checkbox is set, it deletes every picture of each checked product, and then it
 * adds each checked file through DodajZdjecieTw. Both phases report progress through
 * TworApplication properties and stop doing work once IsProgress is no longer "1". m_Subiekt must
 * be assigned before import is used.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Tworsoft;
using Tworsoft.Controls;
using Tworsoft.DBUtils;
using Tworsoft.Forms;
using Tworsoft.Grid;

namespace ImportTowarow_Excel1
{
    public class ImportZdjecFrm : TworForm
    {
/// <summary>
/// Object through which products are loaded, changed and saved; both the delete and the add phases
/// dereference it, so it must be set before the import button is pressed.
/// </summary>
public InsERT.Subiekt m_Subiekt;
        private System.ComponentModel.IContainer components;
        private Tworsoft.Controls.WyborSciezki wyborSciezki1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Tworsoft.Grid.TworGrid tworGrid1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private Tworsoft.Controls.TworCheckBox chUsuwaj;
        private Tworsoft.Controls.TworLabel tworLabel1;
        private Tworsoft.Controls.TworTextBox txtSeparator;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;

public ImportZdjecFrm()
        {
            this._strFormName = "ImportZdjecFrm";
            InitializeComponent();
        }

private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

private void ImportZdjecFrm_Load(object sender, EventArgs e)
        {
            // Any exception during setup is swallowed, so the form still opens with whatever was
            // initialised before the failure.
            try
            {
                wyborSciezki1.Init(3, "");
                // Registers the controls with the base form under these keys before LoadData is
                // called.
                AddToControlsHashtable(wyborSciezki1, "sciezka");
                AddToControlsHashtable(this.chUsuwaj, "chUsuwaj");
                AddToControlsHashtable(this.txtSeparator, "txtSeparator");

                // Default separator is set before LoadData runs.
                txtSeparator.Text = "_";

                LoadData();
            }
            catch (Exception ex)
            {
            }
        }

private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The condition 0 = 1 returns no rows, so the query only supplies an empty table
                // whose column types match what the rows below store: a bit for Zaznacz, strings
                // for Plik and Symbol towaru, and an int for tw_id.
                DataTable dt = Sql.TableFromQuery("select convert(bit,0) As [Zaznacz],'' As [Plik],'' As [Symbol towaru],0 As tw_id where 0 = 1", _sqlConn);

                // Takes only the files directly in the folder, as full paths; Plik keeps the full
                // path, which DodajZdjecieTw later passes to File.Exists and Zdjecia.Dodaj.
                string[] files = System.IO.Directory.GetFiles(wyborSciezki1.Sciezka());

                string separator = txtSeparator.Text;

                for (int cnt = 0; cnt < files.Length; cnt++)
                {
                    string strFile = files[cnt];
                    string strPlik = "";
                    try
                    {
                        if (strFile != "." && strFile != "..")
                        {
                            strPlik = strFile;
                            // The symbol is the file name without its folder, extension
                            // included; with a separator present, everything from its last
                            // occurrence on is cut, so "ABC_1.jpg" with "_" gives "ABC". Without a
                            // separator, or with it at position 0, the extension stays in the
                            // symbol.
                            string strSymbolTowaru = Path.GetFileName(strFile);
                            if (separator.Length > 0)
                            {
                                int a = strSymbolTowaru.LastIndexOf(separator);
                                if (a > 0)
                                {
                                    strSymbolTowaru = strSymbolTowaru.Substring(0, a);
                                }
                            }
                            DataRow row = dt.NewRow();
                            // A null result means no active product has this symbol.
                            object oIdTowaru = Sql.IdAktywnegoTowaruFromSymbol(strSymbolTowaru, _sqlConn);
                            row["Plik"] = strFile;
                            // Matched rows start checked and carry the real id. Unmatched rows get
                            // tw_id -1, which keeps them out of both import phases because those
                            // phases require an id greater than 0.
                            if (oIdTowaru != null)
                            {
                                row["Zaznacz"] = true;
                                row["tw_id"] = (int)oIdTowaru;
                                row["Symbol towaru"] = strSymbolTowaru;
                            }
                            else
                            {
                                row["tw_id"] = -1;
                                row["Zaznacz"] = false;
                                row["Symbol towaru"] = "(NIE ZNALEZIONO AKTYWNEGO TOWARU) " + strSymbolTowaru;
                            }
                            dt.Rows.Add(row);
                        }
                    }
                    catch (Exception exc)
                    {
                        // A failure on one file is logged and the loop moves on, so one bad file
                        // does not block the rest of the list.
                        TworLog.getInstance().SimpleWriteToLogAppend("Błąd przy dodawaniu pliku: " + strPlik + " " + exc.Message, "DodawanieZdjecLog.txt", 0, true);
                    }
                }
                // Rebinding replaces any previously loaded list, together with its check marks.
                tworGrid1.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd przy wczytywaniu zdjęć: " + ex.Message, Text);
            }
        }

private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Writes straight to the grid cells, so the import handler sees the change when it
                // reads the Zaznacz cells.
                foreach (DataGridViewRow row in tworGrid1.Rows)
                {
                    row.Cells["Zaznacz"].Value = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Same as selecting all, but it clears every check mark.
                foreach (DataGridViewRow row in tworGrid1.Rows)
                {
                    row.Cells["Zaznacz"].Value = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

private void DodajZdjecieTw(object oIdTowaru, string strPath)
        {
            InsERT.Towar objTow = null;
            try
            {
                // The id comes from the grid's tw_id cell, which the caller only passes when it is
                // greater than 0.
                objTow = (InsERT.Towar)m_Subiekt.TowaryManager.Wczytaj(oIdTowaru);

                // If the file is missing, no picture is added, but the product is still saved and
                // closed below.
                if (File.Exists(strPath))
                {
                    bool bIstniejeZdjecieGlowne = false;
                    if (objTow.Identyfikator.ToString() != "")
                    {
                        // Reads the product's stored pictures to find out whether one of them is
                        // already marked as main.
                        string strQuery = "SELECT zd_Glowne,zd_Zdjecie from tw_ZdjecieTw WHERE zd_IdTowar = " + objTow.Identyfikator.ToString();
                        DataTable dt = Sql.TableFromQuery(strQuery, _sqlConn);
                        foreach (DataRow row in dt.Rows)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                byte[] pic = (byte[])row["zd_Zdjecie"];
                                if ((bool)row["zd_Glowne"] == true)
                                {
                                    bIstniejeZdjecieGlowne = true;
                                }
                            }
                        }
                    }
                    //Dodatkowe obrazki
                    InsERT.TwZdjecie zdj = (InsERT.TwZdjecie)objTow.Zdjecia.Dodaj(strPath);
                    // The new picture is made main only when none was found. For example, a
                    // product with no stored pictures gets its first imported file as the main
                    // picture.
                    if (!bIstniejeZdjecieGlowne)
                    {
                        zdj.Glowne = true;
                    }
                }
                // Closing here and then clearing objTow keeps the catch block from closing the
                // product a second time.
                objTow.Zapisz();
                objTow.Zamknij();
                objTow = null;
            }
            catch (Exception exc)
            {
                // A failure after loading leaves the product open, so it is closed here.
                if (objTow != null)
                    objTow.Zamknij();
                MessageBox.Show("Błąd przy dodawaniu zdjęcia: " + strPath + " " + exc.Message, Text);
            }
        }

private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // The delete phase runs fully before any picture is added, so pictures added in
                // this run are not removed.
                if (chUsuwaj.Checked)
                {
                    // Collects distinct checked ids. Files ABC_1.jpg and ABC_2.jpg that map to the
                    // same product give one key, so that product is cleared once.
                    Hashtable hsh = new Hashtable();
                    foreach (DataGridViewRow row in tworGrid1.Rows)
                    {
                        if ((bool)row.Cells["Zaznacz"].Value == true && (int)row.Cells["tw_Id"].Value > 0 && !hsh.ContainsKey(row.Cells["tw_Id"].Value))
                        {
                            hsh.Add(row.Cells["tw_Id"].Value, row.Cells["tw_Id"].Value);
                        }
                    }

                    // Progress properties are set before DlugaOperacja is called; MaxValue is the
                    // number of distinct products.
                    Tworsoft.TworApplication.getInstance().SetProperty("MaxValue", hsh.Count);
                    Tworsoft.TworApplication.getInstance().SetProperty("ProgresDescription", "Usuwanie zdjęć, towar: ");
                    Tworsoft.TworApplication.getInstance().SetProperty("IsProgress", "1");
                    int iCurVal = 0;
                    Tworsoft.TworApplication.getInstance().SetProperty("CurrentValue", iCurVal);

                    Tworsoft.TworApplication.getInstance().DlugaOperacja(this._sqlConn);
                    foreach (object iIdTowaru in hsh.Keys)
                    {
                        object o = Tworsoft.TworApplication.getInstance().GetProperty("IsProgress");
                        // Once IsProgress is no longer "1", the remaining ids are skipped,
                        // although the loop still runs to its end.
                        if (o != null && o.ToString() == "1")
                        {
                            iCurVal++;
                            Tworsoft.TworApplication.getInstance().SetProperty("CurrentValue", iCurVal);

                            InsERT.Towar Tow = null;

                            try
                            {
                                Tow = m_Subiekt.TowaryManager.WczytajTowar(iIdTowaru);
                                foreach (InsERT.TwZdjecie zd in Tow.Zdjecia)
                                {
                                    zd.Usun();
                                }
                                Tow.Zapisz();
                                Tow.Zamknij();
                                Tow = null;
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show("Błąd przy usuwaniu zdjęć towaru o id " + iIdTowaru + ": " + exc.Message, Text);
                            }
                            // Reached with Tow still set only when the try block failed after
                            // loading, so the product is closed here.
                            if (Tow != null)
                                Tow.Zamknij();
                        }
                    }
                    // Ends the delete phase's long operation before the add phase starts its own.
                    Tworsoft.TworApplication.getInstance().m_bLongOperationInProgress = false;
                }
                // MaxValue counts the checked rows. The counter below also advances for checked
                // rows with no product id, which add nothing.
                Tworsoft.TworApplication.getInstance().SetProperty("MaxValue", tworGrid1.LiczbaZaznaczonych());
                Tworsoft.TworApplication.getInstance().SetProperty("ProgresDescription", "Dodawanie zdjęć, towar: ");
                Tworsoft.TworApplication.getInstance().SetProperty("IsProgress", "1");

                int iCurValDodaj = 0;
                Tworsoft.TworApplication.getInstance().SetProperty("CurrentValue", iCurValDodaj);

                Tworsoft.TworApplication.getInstance().DlugaOperacja(this._sqlConn);
                foreach (DataGridViewRow row in tworGrid1.Rows)
                {
                    if ((bool)row.Cells["Zaznacz"].Value == true)
                    {
                        object o = Tworsoft.TworApplication.getInstance().GetProperty("IsProgress");
                        if (o != null && o.ToString() == "1")
                        {
                            iCurValDodaj++;
                            Tworsoft.TworApplication.getInstance().SetProperty("CurrentValue", iCurValDodaj);
                            // Rows marked -1 by the loading step are skipped.
                            if ((int)row.Cells["tw_Id"].Value > 0)
                            {
                                DodajZdjecieTw(row.Cells["tw_Id"].Value, row.Cells["Plik"].Value.ToString());
                            }
                        }
                    }
                }
                Tworsoft.TworApplication.getInstance().m_bLongOperationInProgress = false;

            }
            catch (Exception exc)
            {
                // Clears the long-operation flag on failure, so a failed import does not leave it
                // set.
                Tworsoft.TworApplication.getInstance().m_bLongOperationInProgress = false;
                MessageBox.Show("Błąd importu zdjęć: " + exc.Message, Text);
            }
        }

/// <summary>
/// Disposes the designer's component container, if one exists, then lets the base form release the
/// rest.
/// </summary>
protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

/// <summary>
/// Creates and lays out the controls, then attaches the button, link and Load handlers that drive
/// the form.
/// </summary>
private void InitializeComponent()
        {
this.wyborSciezki1 = new Tworsoft.Controls.WyborSciezki();
this.button1 = new System.Windows.Forms.Button();
this.groupBox1 = new System.Windows.Forms.GroupBox();
this.tworGrid1 = new Tworsoft.Grid.TworGrid();
this.button2 = new System.Windows.Forms.Button();
this.button3 = new System.Windows.Forms.Button();
this.chUsuwaj = new Tworsoft.Controls.TworCheckBox();
this.tworLabel1 = new Tworsoft.Controls.TworLabel();
this.txtSeparator = new Tworsoft.Controls.TworTextBox();
this.linkLabel1 = new System.Windows.Forms.LinkLabel();
this.linkLabel2 = new System.Windows.Forms.LinkLabel();
this.groupBox1.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.tworGrid1)).BeginInit();
this.SuspendLayout();
//
// wyborSciezki1
//
this.wyborSciezki1.Location = new System.Drawing.Point(12, 12);
this.wyborSciezki1.Name = "wyborSciezki1";
this.wyborSciezki1.Size = new System.Drawing.Size(783, 30);
this.wyborSciezki1.TabIndex = 0;
//
// button1
//
this.button1.Location = new System.Drawing.Point(801, 19);
this.button1.Name = "button1";
this.button1.Size = new System.Drawing.Size(155, 23);
this.button1.TabIndex = 1;
this.button1.Text = "Wczytaj zdjęcia";
this.button1.UseVisualStyleBackColor = true;
this.button1.Click += new System.EventHandler(this.button1_Click);
//
// groupBox1
//
this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
| System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.groupBox1.Controls.Add(this.tworGrid1);
this.groupBox1.Location = new System.Drawing.Point(12, 87);
this.groupBox1.Name = "groupBox1";
this.groupBox1.Size = new System.Drawing.Size(1108, 318);
this.groupBox1.TabIndex = 2;
this.groupBox1.TabStop = false;
this.groupBox1.Text = "Zdjęcia";
//
// tworGrid1
//
this.tworGrid1.AllowUserToAddRows = false;
this.tworGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
| System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.tworGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
this.tworGrid1.Location = new System.Drawing.Point(6, 19);
this.tworGrid1.Name = "tworGrid1";
this.tworGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
this.tworGrid1.Size = new System.Drawing.Size(1096, 293);
this.tworGrid1.TabIndex = 0;
//
// button2
//
this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
this.button2.Location = new System.Drawing.Point(1045, 423);
this.button2.Name = "button2";
this.button2.Size = new System.Drawing.Size(75, 23);
this.button2.TabIndex = 3;
this.button2.Text = "Zamknij";
this.button2.UseVisualStyleBackColor = true;
this.button2.Click += new System.EventHandler(this.button2_Click);
//
// button3
//
this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
this.button3.Location = new System.Drawing.Point(637, 423);
this.button3.Name = "button3";
this.button3.Size = new System.Drawing.Size(164, 23);
this.button3.TabIndex = 4;
this.button3.Text = "Importuj zdjęcia";
this.button3.UseVisualStyleBackColor = true;
this.button3.Click += new System.EventHandler(this.button3_Click);
//
// chUsuwaj
//
this.chUsuwaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
this.chUsuwaj.Location = new System.Drawing.Point(365, 423);
this.chUsuwaj.Name = "chUsuwaj";
this.chUsuwaj.Size = new System.Drawing.Size(251, 24);
this.chUsuwaj.TabIndex = 5;
this.chUsuwaj.Text = "Przed importem usuń zdjęcia towarów z listy";
this.chUsuwaj.UseVisualStyleBackColor = true;
//
// tworLabel1
//
this.tworLabel1.AutoSize = true;
this.tworLabel1.Location = new System.Drawing.Point(15, 58);
this.tworLabel1.Name = "tworLabel1";
this.tworLabel1.Size = new System.Drawing.Size(132, 13);
this.tworLabel1.TabIndex = 1;
this.tworLabel1.Text = "Separator symbolu towaru:";
//
// txtSeparator
//
this.txtSeparator.Location = new System.Drawing.Point(153, 55);
this.txtSeparator.Name = "txtSeparator";
this.txtSeparator.Size = new System.Drawing.Size(100, 20);
this.txtSeparator.TabIndex = 6;
//
// linkLabel1
//
this.linkLabel1.AutoSize = true;
this.linkLabel1.Location = new System.Drawing.Point(15, 423);
this.linkLabel1.Name = "linkLabel1";
this.linkLabel1.Size = new System.Drawing.Size(94, 13);
this.linkLabel1.TabIndex = 7;
this.linkLabel1.TabStop = true;
this.linkLabel1.Text = "Zaznacz wszystko";
this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
//
// linkLabel2
//
this.linkLabel2.AutoSize = true;
this.linkLabel2.Location = new System.Drawing.Point(139, 423);
this.linkLabel2.Name = "linkLabel2";
this.linkLabel2.Size = new System.Drawing.Size(95, 13);
this.linkLabel2.TabIndex = 8;
this.linkLabel2.TabStop = true;
this.linkLabel2.Text = "Odznacz wszystko";
this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
//
// ImportZdjecFrm
//
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(1132, 458);
this.Controls.Add(this.linkLabel2);
this.Controls.Add(this.linkLabel1);
this.Controls.Add(this.txtSeparator);
this.Controls.Add(this.tworLabel1);
this.Controls.Add(this.chUsuwaj);
this.Controls.Add(this.button3);
this.Controls.Add(this.button2);
this.Controls.Add(this.groupBox1);
this.Controls.Add(this.button1);
this.Controls.Add(this.wyborSciezki1);
this.Name = "ImportZdjecFrm";
this.Text = "Import zdjęć";
this.Load += new System.EventHandler(this.ImportZdjecFrm_Load);
this.groupBox1.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.tworGrid1)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();

        }
    }
}
