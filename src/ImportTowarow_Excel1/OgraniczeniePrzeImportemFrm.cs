/*
 * Shows the rows of m_Dane in a grid so the user can pick which ones to import, then returns only
 * the checked rows. The caller must set m_Dane before the form loads. Load copies m_Dane into a
 * working table and adds a Boolean "Zaznacz" column, set to true on every row. The OK handler
 * rebuilds m_Dane from the checked rows and drops that column. On a load failure or on Cancel,
 * DialogResult is Cancel and m_Dane is left as the caller gave it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ImportTowarow_Excel1
{
    public partial class OgraniczeniePrzeImportemFrm : Tworsoft.Forms.TworForm
    {
        /// <summary>
        /// Both input and output. The caller fills it before showing the form, and the OK handler
        /// replaces it with the filtered copy. If it is null, Clone in Load throws, and the catch
        /// cancels the dialog.
        /// </summary>
        public DataTable m_Dane;
        public OgraniczeniePrzeImportemFrm()
        {
            InitializeComponent();
        }

        private void OgraniczeniePrzeImportemFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Clone copies only the schema, so the rows are copied by column name below. Every
                // source column name also exists in the working table, which just has one extra
                // column.
                DataTable DaneZGrid = m_Dane.Clone();
                DaneZGrid.Columns.Add(new DataColumn("Zaznacz", Type.GetType("System.Boolean")));
                DataRow nowyWiersz;
                foreach (DataRow d in m_Dane.Rows)
                {
                    nowyWiersz = DaneZGrid.NewRow();
                    foreach (DataColumn kol in DaneZGrid.Columns)
                    {
                        // Every row starts checked, so pressing OK without changes returns all
                        // rows.
                        if (kol.ColumnName != "Zaznacz")
                            nowyWiersz[kol.ColumnName] = d[kol.ColumnName];
                        else
                            nowyWiersz[kol.ColumnName] = true;
                    }
                    DaneZGrid.Rows.Add(nowyWiersz);
                }
                tworGrid1.DataSource = DaneZGrid;
                // This only moves the check column to the front of the display; in the DataTable
                // it stays the last column.
                tworGrid1.Columns["Zaznacz"].DisplayIndex= 0;
                tworGrid1.m_bEnableZaznacz = true;
                tworGrid1.Initialize();


                // Every column is locked except the check column, so the user can change the
                // selection but not the data.
                foreach (DataGridViewColumn kol in tworGrid1.Columns)
                {
                    kol.ReadOnly = true;
                }
                tworGrid1.Columns["Zaznacz"].ReadOnly = false;

              

            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie można przygotować danych do importu: " + ex.Message, Text);
                DialogResult = DialogResult.Cancel;
                Close();
            }
           
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // This is the working table built in Load. Clone gives m_Dane its schema, including
            // Zaznacz, which is removed only after the rows are copied.
            DataTable DaneZGrid = (DataTable)tworGrid1.DataSource;
            m_Dane = DaneZGrid.Clone();

            DataRow nowyWiersz;
            foreach (DataRow d in DaneZGrid.Rows)
            {
                // Only checked rows are copied. For example, 5 rows with 2 unchecked leave m_Dane
                // with 3 rows.
                if ((bool)d["Zaznacz"])
                {
                    nowyWiersz = m_Dane.NewRow();
                    foreach (DataColumn kol in DaneZGrid.Columns)
                    {
                        if (kol.ColumnName != "Zaznacz")
                            nowyWiersz[kol.ColumnName] = d[kol.ColumnName];
                    }
                    m_Dane.Rows.Add(nowyWiersz);
                }
            }

            // Removing the column after the copy leaves m_Dane with exactly the caller's original
            // columns.
            m_Dane.Columns.Remove("Zaznacz");

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
