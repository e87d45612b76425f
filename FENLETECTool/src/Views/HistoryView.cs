/*
 * Shows the list returned by ListaInformacji.Create() as rows of date, version and operation, and
 * fills the detail labels for whichever row is selected. UpdateHistoryList loads the list into the
 * informacje field and into the view. The selection handler reads that field by the row's index,
 * which works because rows are added in the list's own enumeration order.
 */
using System;
using System.Windows.Forms;
using System.IO;
using FENLETEC.Classes.DataBase;
using FENLETEC.Classes.BasicData;

namespace FENLETEC.Tool.Views
{
    public sealed partial class HistoryView : UserControl
    {
        private ListaInformacji informacje;

        private ListView informations;
        private Label DataWykonaniaOperacjiLabel;
        private Label data;
        private Label WersjaBazyDanychLabel;
        private Label wersja;
        private Label WykonanaOperacjaLabel;
        private Label operacja;
        private Label OsobaWykonujacaOperacjeLabel;
        private Label osoba;
        private Label OpisOperacjiLabel;
        private Label opis;
        private ColumnHeader DataOperacjiColumnHeader;
        private ColumnHeader WersjaBazyDanychColumnHeader;
        private ColumnHeader NazwaOperacjiColumnHeader;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private System.ComponentModel.Container components;


        private void informations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared; this guard then
            // leaves the previous details on screen.
            if (informations.SelectedItems.Count > 0)
            {
                Informacja informacja = informacje[informations.SelectedIndices[0]];

                data.Text = informacja.Data.ToString("yyyy-MM-dd HH:mm:ss");
                wersja.Text = informacja.Wersja;
                operacja.Text = informacja.Operacja;
                osoba.Text = informacja.Osoba;
                opis.Text = informacja.Komentarz;
            }
        }

        public void UpdateHistoryList()
        {
            try
            {
                // Clearing first keeps repeated refreshes from duplicating rows. Any exception
                // below ends the refresh silently and leaves whatever rows were already added.
                informations.Items.Clear();

                informacje = ListaInformacji.Create();

                foreach (Informacja informacja in informacje)
                    informations.Items.Add(new ListViewItem(new String[] { informacja.Data.ToString("yyyy-MM-dd HH:mm:ss"), informacja.Wersja, informacja.Operacja }));
            }
            catch { }
        }
    }
}
