using System;
using System.Windows.Forms;

namespace Tworsoft.Grid
{
    /// <summary>
    /// DataGridView z kolumną zaznaczenia "Zaznacz".
    /// </summary>
    public class TworGrid : DataGridView
    {
        /// <summary>
        /// Z Initialize() kliknięcie w "Zaznacz" zatwierdza się od razu, bez opuszczania komórki.
        /// </summary>
        public bool m_bEnableZaznacz;

        public void Initialize()
        {
            if (m_bEnableZaznacz)
                CurrentCellDirtyStateChanged += TworGrid_CurrentCellDirtyStateChanged;
        }

        private void TworGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (IsCurrentCellDirty && CurrentCell.OwningColumn.Name == "Zaznacz")
                CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Liczba wierszy z zaznaczonym "Zaznacz".
        /// </summary>
        public int LiczbaZaznaczonych()
        {
            int iLiczba = 0;
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells["Zaznacz"].Value is bool && (bool)row.Cells["Zaznacz"].Value)
                    iLiczba++;
            }
            return iLiczba;
        }
    }
}
