/*
 * A user control whose toolbar runs maintenance on a MySQL database: create or drop it, upgrade
 * its schema, repair its tables, recompute the counters in Ostatnie_id, and check or change act
 * statistics. Server address, database name, user and password come from text boxes. Each handler
 * builds a new BD from them into the static BD.SBD, which the WykonajZapytania helpers then use.
 * The create, drop, upgrade, repair and counter handlers first call Validate, which requires a
 * person and a description, and most of them also write an Informacja record. Results and
 * exception text go to the read-only logs box.
 */
using System;
using System.Data;

using System.Collections.Generic;

using System.Windows.Forms;
using System.IO;

using FENLETEC.DB;
using FENLETEC.DataBase;
using FENLETEC.Classes;
using FENLETEC.Classes.Configuration;
using FENLETEC.Classes.BasicData;
using FENLETEC.Classes.DataBase;
using AKTVersion = FENLETEC.Tool.Version.Version;

namespace FENLETEC.Tool.Views
{
    public sealed partial class OperationsView : System.Windows.Forms.UserControl
    {
        #region Constructor and dispose methods

        public OperationsView()
        {
            InitializeComponent();
            
            

            // Saved values are loaded only when repertorium.ini exists under
            // EdytorConfiguration.SavePath. Otherwise the designer defaults stay in place.
            if (File.Exists(EdytorConfiguration.SavePath + "\\repertorium.ini"))
            {
                RepertoriumConfiguration.Load();
                // An address of four characters or fewer counts as unset, so "" or "1.2." falls
                // back to loopback. When the assigned text differs from the current one,
                // ip_TextChanged fires and copies it back into RepertoriumConfiguration.IP.
                if (RepertoriumConfiguration.IP.Length > 4)
                {
                    this.ipTextBox.Text = RepertoriumConfiguration.IP;
                }
                else
                {
                    this.ipTextBox.Text = "127.0.0.1";

                }
                if (RepertoriumConfiguration.Baza.Length > 0)
                {
                    this.bazaDanychTextBox.Text = RepertoriumConfiguration.Baza;
                }
                else
                {
                    this.bazaDanychTextBox.Text = "fenletec";
                }

            }

            // Appends the tool version to "Wersja " and to the update button's text and tooltip.
            // If the constructor ran twice on one instance, the version would appear twice.
            this.AktualnaWersjaBazyDanychLabel.Text += AKTVersion.ActualVersion;
            this.updateDataBaseTSButton.Text += AKTVersion.ActualVersion;
            this.updateDataBaseTSButton.ToolTipText += AKTVersion.ActualVersion;
        }

        #endregion

        #region Button methods

        private void CorrectionButton_Click(object sender, System.EventArgs e)
        {
            // Validate, connection setup and the version check sit in the outer try. The inner try
            // covers building and running the batch. Both catches append the exception text to the
            // log rather than replacing it.
            try
            {
                this.Validate();
                BD.SBD = new BD(this.ipTextBox.Text, this.bazaDanychTextBox.Text, this.rootTextBox.Text, this.hasloTextBox.Text); // database connection
                
                

                // Compares the version strings exactly. A database on any other version, older or
                // newer, is left untouched and only a message is logged.
                if (Informacja.CurrentDBVersion() != AKTVersion.ActualVersion)
                {
                    this.logs.Text += "\nWystąpił błąd:\n Baza danych jest innej wersji niż narzędzie.";
                    return;
                }
                

                // Tworzenie zapytania do bazy danych

                Queries queries = new Queries();


                try
                {
                   
                    // Assignment clears earlier log output; the following lines append to it.
                    this.logs.Text = "Ustawiam dane ostatnich id";
                    // UstawDaneOstatnichId throws if any maximum cannot be read. In that case
                    // nothing is added to the batch and nothing is executed.
                    queries.AddRange(this.UstawDaneOstatnichId());

                    

                    this.logs.Text += "\nZapisuję informacje o naprawie danych";
                    // The Informacja record goes into the same batch after the counter UPDATE, so
                    // both run in one WykonajZapytania call.
                    queries.AddRange(new Informacja(DateTime.Now, AKTVersion.ActualVersion, "Ustawienie wartości tabelki Ostatnie_id", this.osoba.Text, this.opis.Text).Save());

                    this.WykonajZapytania(queries);


                    this.logs.Text += " - Naprawione.\nZakończono naprawę danych";

                }
                catch (Exception ex)
                {
                    this.logs.Text += "\nWystąpił błąd:\n" + ex.ToString();
                }
                

            }
            catch (Exception ex)
            {
                this.logs.Text += "\nWystąpił błąd:\n" + ex.ToString();
            }
        }

        private void IndexButton_Click(object sender, System.EventArgs e)
        {

            // The connection and the SHOW TABLES query come before the try block. Validate runs
            // only after the table list has been read.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Queries queries = new Queries();

            BD.SBD = new BD(this.ipTextBox.Text, this.bazaDanychTextBox.Text, this.rootTextBox.Text, this.hasloTextBox.Text); // database connection

            string[] tablesArray;


            // The first column of each row of the first result table is taken as a table name.
            DataSet ds = DataBaseEx.QueryDs("SHOW TABLES");

            // If the server reports no tables, the method returns without repairing or logging
            // anything, with the cursor set back.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                tablesArray = new string[ds.Tables[0].Rows.Count];
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    tablesArray[i] = ds.Tables[0].Rows[i][0].ToString();
                }
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }


            try
            {
                Validate();
                this.logs.Text =  "\nTworzę tabelki przechowujące indeksy.";
                queries.Clear();
                foreach (string s in tablesArray)
                {
                    // Builds one statement per table. For tables a and b this gives "REPAIR TABLE
                    // a USE_FRM" and "REPAIR TABLE b USE_FRM". In MySQL, USE_FRM rebuilds a
                    // table's index file from the table definition.
                    queries.Add("REPAIR TABLE " + s + " USE_FRM");
                }
                this.WykonajZapytania(queries);
                // Unlike the other handlers, the record stores the version read from the database
                // rather than the tool's, since repairing does not change the version.
                this.WykonajZapytania(new Informacja(DateTime.Now, Informacja.CurrentDBVersion(),"Baza danych odtworzona z backupu.", this.osoba.Text, this.opis.Text).Save());
                this.logs.Text +=  "\n\nZakończono naprawę danych";
            }
            catch (Exception ex)
            {
                // Replaces the log with the full exception text. The finally block still restores
                // the cursor.
                this.logs.Text = ex.ToString();
            }

            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void CreationButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only an explicit Yes continues.
                if (MessageBox.Show("Czy napewno chcesz utworzyć nową bazę danych?", "UWAGA!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;

                this.Validate();
                Queries queries = new Queries();


                // Stores the chosen name only in memory; this handler does not save the
                // configuration.
                RepertoriumConfiguration.Baza = this.bazaDanychTextBox.Text;

                // Connects with the database name "test". WykonajZapytaniaMySQL then switches to
                // "mysql" for the CreateMySQLTable statements and restores "test".
                // WykonajZapytania at the end sets the name from the text box, so the table
                // statements run in the newly created database.
                BD.SBD = new BD(this.ipTextBox.Text, "test", this.rootTextBox.Text, this.hasloTextBox.Text); // database connection
                this.WykonajZapytaniaMySQL(new Queries(CreateMySQLTable.Create()));

                // Every table statement goes into one batch, in this order. RodzajKlienta and
                // PodatekStawki get their default rows right after their own Create statements.
                queries.AddRange(CreateCzynnoscTable.Create());
                queries.AddRange(CreateOplataTable.Create());
                queries.AddRange(CreateRodzajTable.Create());
                queries.AddRange(CreateKlientTable.Create());
                queries.AddRange(CreateKlientArchiwumTable.Create());
                queries.AddRange(CreateFakturaTable.Create());
                queries.AddRange(CreateUslugodawcaTable.Create());
                queries.AddRange(CreateOstatnieIdTable.Create());
                queries.AddRange(CreateKartaTransakcjiTable.Create());
                queries.AddRange(CreateOsobaGIIFTable.Create());
                queries.AddRange(CreateInformacjaTable.Create());
                queries.AddRange(CreatePowiazanieCzynnoscRodzajTable.Create());
                queries.AddRange(CreatePowiazanieCzynnoscPoprawkaTable.Create());
                queries.AddRange(CreatePowiazanieCzynnoscKlientTable.Create());
                queries.AddRange(CreatePowiazanieCzynnoscDokumentTable.Create());
                queries.AddRange(CreatePowiazanieCzynnoscFakturaTable.Create());
                queries.AddRange(CreatePowiazanieCzynnoscWypisTable.Create());
                queries.AddRange(CreateSzablonTable.Create());
                queries.AddRange(CreateAutotextTable.Create());
                queries.AddRange(CreateAutotextKlientTable.Create());
                queries.AddRange(CreateBazaWspolnychDokumentowTable.Create());
                queries.AddRange(CreateListaTable.Create());
                queries.AddRange(CreateNaglowekTable.Create());
                queries.AddRange(CreateOplataDokTable.Create());
                queries.AddRange(CreateOplataDokListaTable.Create());
                queries.AddRange(CreateStopkaTable.Create());
                queries.AddRange(CreateTekstTable.Create());
                queries.AddRange(CreatePowiazanieKTKATable.Create());
                queries.AddRange(CreateDaneKartyNotariuszaTable.Create());
                queries.AddRange(CreateKPTable.Create());
                queries.AddRange(CreateKWTable.Create());
                queries.AddRange(CreatePowiazanieKasaFakturaTable.Create());
                queries.AddRange(CreateRaportKasowyTable.Create());
                queries.AddRange(CreatePrzelewTable.Create());
                queries.AddRange(CreateKlientKasaTable.Create());
                queries.AddRange(CreateZalacznikTable.Create());
                queries.AddRange(CreateKursEuroTable.Create());
                queries.AddRange(CreateRodzajKlientaTable.Create());
                queries.AddRange(CreateRodzajKlientaTable.InsertDefault());
                queries.AddRange(CreateUstawieniaIniTable.Create());
                queries.AddRange(CreatePodatekStawkiTable.Create());
                queries.AddRange(CreatePodatekStawkiTable.InsertDefault());

                // The record comes last, after CreateInformacjaTable earlier in the batch has
                // created its table.
                queries.AddRange(new Informacja(DateTime.Now, AKTVersion.ActualVersion,"Utworzenie bazy danych systemu AKT-3", this.osoba.Text, this.opis.Text).Save());
               

                this.WykonajZapytania(queries);
                this.logs.Text = "Zakończono tworzenie";

            }
            catch (Exception ex)
            {
                // Logs only the exception message, while the other handlers log the full exception
                // text.
                this.logs.Text = ex.Message;
            }
        }

        private void DestructionButton_Click(object sender, System.EventArgs e)
        {
            // Beeps before the confirmation dialog. Only Yes proceeds to the drop.
            System.Console.Beep();
            if (MessageBox.Show("Czy napewno chcesz usunąć bazę danych?", "UWAGA OPERACJA NIEODWRACALNA!!!", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            try
            {
                this.Validate();
                // Like every other operation, the connection is built from the form, so the
                // database shown is dropped; the statements run switched to the "mysql" database.
                BD.SBD = new BD(this.ipTextBox.Text, this.bazaDanychTextBox.Text, this.rootTextBox.Text, this.hasloTextBox.Text); // database connection
                this.WykonajZapytaniaMySQL(DeleteMySQLTable.Delete());
                // The success message replaces any previous log content.
                this.logs.Text = "Zakończono usuwanie";
            }
            catch (Exception ex)
            {
                this.logs.Text = ex.ToString();
            }
        }

        private void ip_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit and updates only the in-memory configuration; nothing is written
            // to the ini file here.
            RepertoriumConfiguration.IP = this.ipTextBox.Text;
        }

        private void UpdateDataBaseButton_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Czy napewno chcesz wykonać update bazy danych?", "UWAGA OPERACJA NIEODWRACALNA!!!", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            try
            {
                // The wait cursor is set inside the try, so the finally block restores it on every
                // path, including the early return for a newer database.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;


                this.Validate();
                Queries queries = new Queries();

                BD.SBD = new BD(this.ipTextBox.Text, this.bazaDanychTextBox.Text, this.rootTextBox.Text, this.hasloTextBox.Text);

                // Encodes "major.minor.patch" as major*1000000 + minor*1000 + patch; for example
                // "2.7.13" gives 2007013. A string with fewer than three parts, or a part that is
                // not a number, throws and is logged by the catch below.
                string[] dbVersionParts = Informacja.CurrentDBVersion().Split('.');
                int dbVersion = 0;

                if (dbVersionParts.Length > 0)
                    dbVersion = Convert.ToInt32(dbVersionParts[0])*1000000 + Convert.ToInt32(dbVersionParts[1])*1000 +Convert.ToInt32(dbVersionParts[2]);


                // A database already at the tool's version skips every upgrade step and only gets
                // the Informacja record.
                if (AKTVersion.ActualVersionAsInt != dbVersion)
                {
                    if (dbVersion < AKTVersion.ActualVersionAsInt)
                    {
                        
                    
                        // The steps are cumulative and in ascending order. Each one applies while
                        // the database is below that version. For example, 2.6.5 (2006005)
                        // collects every step from 2.7.0 through 2.8.0.
                        if (dbVersion < 2000000)
                        {
                            queries.AddRange(UpdateDataBaseVersion2.Create());
                        }
                        if (dbVersion < 2001000)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_1_0.Create());
                        }
                        if (dbVersion < 2002000)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_2_0.Create());
                        }
                        if (dbVersion < 2003000)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_3_0.Create());
                        }
                        if (dbVersion < 2004000)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_4_0.Create());
                        }
                        if (dbVersion < 2005000)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_5_0.Create());
                        }
                        if (dbVersion < 2006000)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_6_0.Create());
                        }

                        // This step uses <=, so a database at exactly 2.7.0 (2007000) also
                        // receives the 2.7.0 statements.
                        if (dbVersion <= 2007000)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_7_0.Create());
                        }
                        if (dbVersion < 2007007)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_7_7.Create());
                        }
                        if (dbVersion < 2007008)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_7_8.Create());
                        }
                        if (dbVersion < 2007010)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_7_10.Create());
                        }
                        if (dbVersion < 2007011)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_7_11.Create());
                        }
                        if (dbVersion < 2007012)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_7_12.Create());
                        }
                        if (dbVersion < 2007013)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_7_13.Create());
                        }
                        if (dbVersion < 2007021)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_7_21.Create());
                        }
                        if (dbVersion < 2007022)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_7_22.Create());
                        }
                        if (dbVersion < 2008000)
                        {
                            queries.AddRange(UpdateDataBaseVersion2_8_0.Create());
                        }
                        // Runs the statements on a connection of their own. A failing statement is
                        // logged and the next one still runs, so the upgrade does not stop partway.
                        this.WykonajZapytaniaMimoBledow(queries);
                        // The invoice columns that 2.2.0 adds are filled from the fees.
                        if (dbVersion < 2002000)
                        {
                            // Runs only after the whole batch, including the 2.2.0 statements, has
                            // been executed.
                            UpdateDataBaseVersion2_2_0.fillNewFaktura();
                        }
                    
                        
                        // Recomputes the Ostatnie_id counters from the upgraded tables. If a
                        // maximum cannot be read it throws, and the Informacja record below is
                        // skipped.
                        this.WykonajZapytania(UstawDaneOstatnichId());
                    }
                    else
                    {
                        // A database newer than the tool is neither changed nor recorded; the
                        // message is only appended.
                        this.logs.Text += "Baza danych jest w wersji nowszej niż narzędzie !!!\n";
                        return;
                    }
                    
                }

               // This record is written whenever no exception occurs. That includes a database
               // that already matches the tool, but not one that is newer than the tool.
               this.WykonajZapytania(new Informacja(DateTime.Now, AKTVersion.ActualVersion,"Aktualizacja bazy danych do wersji " + AKTVersion.ActualVersion, this.osoba.Text, this.opis.Text).Save());
               // Appended after the record has been written, so it shows only when no statement
               // threw.
               this.logs.Text  += "Zakończono aktualizację do wersji " + AKTVersion.ActualVersion + "\n";
            }
            catch (Exception ex)
            {
                this.logs.Text = ex.ToString();
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        
        private void zmienStatTSButton_Click(object sender, EventArgs e) {
            // No confirmation and no Validate. The modal form gets no arguments and is shown only
            // after BD.SBD has been replaced.
            BD.SBD = new BD(this.ipTextBox.Text, this.bazaDanychTextBox.Text, this.rootTextBox.Text, this.hasloTextBox.Text); // database connection
            new ZmienStatystykeForm().ShowDialog();
        }

        private void sprawdzStatTSButton_Click(object sender, EventArgs e) {
            BD.SBD = new BD(this.ipTextBox.Text, this.bazaDanychTextBox.Text, this.rootTextBox.Text, this.hasloTextBox.Text); // database connection
            // Selects acts whose repertory number ends in 2010 and whose act number is positive,
            // each joined to its kind links. Ordering by act id and then czy_nadrzedny descending
            // puts an act's primary link before its other links.
            DataTable dt = BD.SBD.ExQueryDT("SELECT c.id_czynnosci, numer_repertorium, numer_aktu, data, tytul, id_powiazania, czy_nadrzedny, numer, r.nazwa FROM czynnosc c LEFT JOIN powiazanie_czynnosc_rodzaj pr USING(id_czynnosci) LEFT JOIN rodzaj r USING(id_rodzaju) WHERE numer_repertorium LIKE('%2010') AND numer_aktu>0 ORDER BY c.id_czynnosci, czy_nadrzedny DESC");
            string czynnosciBezStatystyki;
            czynnosciBezStatystyki = "Czynnosci bez statystyki: \r\n";
            // Each row is paired with the next one. The loop stops at Count-1, so the final row is
            // read only as dr2.
            for (int i = 0; i < dt.Rows.Count-1; i++) {
                DataRow dr=dt.Rows[i];
                DataRow dr2 = dt.Rows[i+1];
                string id_cz = (string) dr["id_czynnosci"];
                string id_pow = dr["id_powiazania"].ToString();
                // An empty id_powiazania means the LEFT JOIN found no link, and the act's
                // repertory number is listed as having no statistic.
                if (id_pow.Length == 0) {
                    czynnosciBezStatystyki += (string) dr["numer_repertorium"]+", ";
                } else {
                    string nadrzedny = (string) dr["czy_nadrzedny"];
                    string numer = (string) dr["numer"];
                    // If an act's primary link has numer "101" and the next row belongs to the
                    // same act, the primary flag moves to that next link. For example, rows (act
                    // 5, link 10, flag 1, numer 101) and (act 5, link 11, flag 0) make link 10
                    // flag 0 and link 11 flag 1.
                    if(numer==("101")&&nadrzedny==("1")&&id_cz==((string) dr2["id_czynnosci"])) {
                        BD.SBD.ExNonQuery("UPDATE powiazanie_czynnosc_rodzaj SET czy_nadrzedny = 0 WHERE id_powiazania = " + id_pow + ";");
                        BD.SBD.ExNonQuery("UPDATE powiazanie_czynnosc_rodzaj SET czy_nadrzedny = 1 WHERE id_powiazania = " + dr2["id_powiazania"].ToString() + ";");
                    }
                }
            }
            // Replaces the log with the list, e.g. "Czynnosci bez statystyki: " followed by
            // "12/2010, 15/2010, ".
            this.logs.Text = czynnosciBezStatystyki;
        }

        

        #region Metody pracujące na bazie
        /// <summary>
        /// Each counter is the current maximum plus one, or 1 for an empty table; a largest id of
        /// 41 gives "42". If any read returns no row, the naprawa flag is set and the method throws
        /// instead of returning an UPDATE.
        /// </summary>
        private Queries UstawDaneOstatnichId()
        {
            MySQLDriverCS.MySQLDataReader mdr;
            string idCzynnosci = "";
            string idOplaty = "";
            string idKlienta = "";
            string idKlientaArchiwum = "";
            string idKlientaKasy = "";
            string idZalacznika = "";
            string numerRepertorium = "";
            string numerAktu = "";
            string numerFaktury = "";
            string idKarty = "";
            string rodzinaOplat = "";
            bool naprawa = false;

            try
            {
                //Max id czynnosci
                mdr = this.WykonajZapytania("SELECT IFNULL(MAX(id_czynnosci)+1,1) AS IdCzynnosci FROM czynnosc");
                if (mdr.Read())
                {
                    idCzynnosci = mdr["IdCzynnosci"].ToString();

                }
                else
                    naprawa = true;

                //Max id oplaty
                mdr = this.WykonajZapytania("SELECT IFNULL(MAX(id_oplaty)+1,1) AS IdOplaty FROM oplata");
                if (mdr.Read())
                {
                    idOplaty = mdr["IdOplaty"].ToString();
                    
                }
                else
                    naprawa = true;

                //Max id klienta
                mdr = this.WykonajZapytania("SELECT IFNULL(MAX(id_klienta)+1,1) AS IdKlienta FROM klient");
                if (mdr.Read())
                {
                    idKlienta = mdr["IdKlienta"].ToString();
                    
                }
                else
                    naprawa = true;

                //Max id klienta_archiwum
                mdr = this.WykonajZapytania("SELECT IFNULL(MAX(id_klienta)+1,1) AS IdKlientaArchiwum FROM klient_archiwum");
                if (mdr.Read())
                {
                    idKlientaArchiwum = mdr["IdKlientaArchiwum"].ToString();
                    
                }
                else
                    naprawa = true;

                //Max id klienta_kasy
                mdr = this.WykonajZapytania("SELECT IFNULL(MAX(id_klienta)+1,1) AS IdKlientaKasy FROM klient_kasa");
                if (mdr.Read())
                {
                    idKlientaKasy = mdr["IdKlientaKasy"].ToString();
                    
                }
                else
                    naprawa = true;

                //Max id zalacznik
                mdr = this.WykonajZapytania("SELECT IFNULL(MAX(id_zalacznika)+1,1) AS IdZalacznika FROM zalacznik");
                if (mdr.Read())
                {
                    idZalacznika = mdr["IdZalacznika"].ToString();
                    
                }
                else
                    naprawa = true;
                
                //Max numer_repertorium
                mdr = this.WykonajZapytania(new Queries("SELECT @a:= IFNULL(MAX(RIGHT(numer_repertorium,4)),YEAR(CURDATE())) AS DataRepertorium FROM czynnosc WHERE (status='DZISIEJSZY' OR status='ARCHIWUM')", "SELECT IFNULL(MAX(LPAD(REPLACE(numer_repertorium,RIGHT(numer_repertorium,5),''),15,'0'))+1,1) AS NumerRepertorium FROM czynnosc WHERE (status='DZISIEJSZY' OR status='ARCHIWUM') AND numer_repertorium NOT LIKE '%-%' AND RIGHT(numer_repertorium,4)=@a"))[1];
                if (mdr.Read())
                {
                    numerRepertorium = mdr["NumerRepertorium"].ToString();
                    
                }
                else
                    naprawa = true;
                

                //Max numer_aktu
                mdr = this.WykonajZapytania(new Queries("SELECT @a:= IFNULL(MAX(RIGHT(numer_repertorium,4)),YEAR(CURDATE())) AS DataRepertorium FROM czynnosc WHERE (status='DZISIEJSZY' OR status='ARCHIWUM')", "SELECT IFNULL(MAX(numer_aktu)+1,1) AS NumerAktu FROM czynnosc WHERE (status='DZISIEJSZY' OR status='ARCHIWUM') AND numer_repertorium NOT LIKE '%-%' AND RIGHT(numer_repertorium,4)=@a"))[1];
                if (mdr.Read())
                {
                    numerAktu = mdr["NumerAktu"].ToString();
                    
                }
                else
                    naprawa = true;
                

                //Max numer_faktury
                mdr = this.WykonajZapytania(new Queries("SET @a=1", "SELECT @a:= IFNULL(MAX(RIGHT(numer_faktury,4)),YEAR(CURDATE()))  FROM faktura WHERE LEFT(numer_faktury,1)!='K'", "SELECT IFNULL(MAX(LPAD(REPLACE(numer_faktury,RIGHT(numer_faktury,5),''),45,'0'))+1,1) AS NumerFaktury FROM faktura WHERE LEFT(numer_faktury,1)!='K' AND RIGHT(numer_faktury,4)=@a"))[2];
                if (mdr.Read())
                {
                    numerFaktury = mdr["NumerFaktury"].ToString();
                    
                }
                else
                    naprawa = true;
                

                //Max id karty
                mdr = this.WykonajZapytania("SELECT IFNULL(MAX(id_karty)+1,1) AS IdKarty FROM karta_transakcji");
                if (mdr.Read())
                {
                    idKarty = mdr["IdKarty"].ToString();
                    
                }
                else
                    naprawa = true;

                mdr = this.WykonajZapytania("SELECT IFNULL(MAX(rodzina_oplat)+1,1) AS RodzinaOplat FROM czynnosc");
                if (mdr.Read())
                {
                    rodzinaOplat = mdr["RodzinaOplat"].ToString();
                    
                }
                else
                    naprawa = true;

                // Closes the reader from the last query.
                mdr.Close();

                Queries queries = new Queries();
                if (!naprawa)
                {
                    // The UPDATE has no WHERE clause, so it sets these columns in every row of
                    // Ostatnie_id. Each value is written as a quoted string.
                    queries.Add("UPDATE Ostatnie_id SET id_czynnosci='" + idCzynnosci + "', id_oplaty='" + idOplaty + "', id_klienta='" + idKlienta + "', id_klienta_archiwum='" + idKlientaArchiwum + "', id_klienta_kasy='" + idKlientaKasy + "', id_zalacznika='" + idZalacznika + "', numer_repertorium='" + numerRepertorium + "', numer_aktu='" + numerAktu + "', numer_faktury='" + numerFaktury + "', id_karty='" + idKarty + "', rodzina_oplat='" + rodzinaOplat + "'");
                }
                else
                {
                    throw new Exception("Nie można odczytać maksymalnej wartości Id z tabelek");
                }

                return queries;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        
        #region Funkcje aktualizująca tabelki

        /// <summary>
        /// Copies every client into a new list. A client whose id equals the previous client's id
        /// is logged as a duplicate, so only adjacent repeats are caught. The returned batch first
        /// empties KLIENT and Powiazanie_czynnosc_klient, then saves the new list with
        /// ostatnie.IdKlienta starting at 1.
        /// </summary>
        private Queries KlientTableReindexing(OstatnieId ostatnie)
        {
            try
            {
                Queries queries = new Queries();

                ListaKlientow lista = ListaKlientow.Create();
                ListaKlientow nowaLista = new ListaKlientow();


                long idKlienta = 0;
                ostatnie.IdKlienta = 1;

                foreach (Klient klient in lista)
                {
                    nowaLista.Add(new Klient(klient));
                    if (klient.IdKlienta == idKlienta)
                    {
                        this.logs.Text += "\nPodwójnie id klienta: " + klient.IdKlienta.ToString() + " - " + klient.Nazwa;
                    }
                    else
                    {
                        idKlienta = klient.IdKlienta;
                    }
                }

                queries.Add("DELETE FROM KLIENT");
                queries.Add("DELETE FROM Powiazanie_czynnosc_klient");
                queries.AddRange(nowaLista.Save(ostatnie));
                return queries;
            }
            catch (Exception ex)
            {
                throw (ex);
            }

        }

        /// <summary>
        /// This private method hides the control's inherited Validate, so this.Validate() within
        /// this class runs these checks. Text made only of whitespace counts as empty and throws,
        /// which stops the calling operation before any statement runs.
        /// </summary>
        private void Validate()
        {
            if (this.osoba.Text.Trim().Length <= 0)
            {
                throw new Exception("OperationView: Dane osoby wykonującej operację muszą być uzupełnione");
            }
            if (opis.Text.Trim().Length <= 0)
            {
                throw new Exception("OperationView: Dane opisu wykonywanej operacji muszą być uzupełnione");
            }
        }

        /// <summary>
        /// For each row of klient and then klient_archiwum, recomputes the walidacja column from
        /// nip, pesel and regon with Walidacja.SprawdzKlienta. Each reader is closed before its
        /// UPDATE batch runs, and an empty table produces no batch.
        /// </summary>
        private void KontrolaKlientow()
        {

            try
            {
                MySQLDriverCS.MySQLDataReader mdr = this.WykonajZapytania("SELECT id_klienta, nip, pesel, regon FROM klient");
                Queries query = new Queries();
                while (mdr.Read())
                {
                    string nip = mdr["nip"].ToString();
                    string pesel = mdr["pesel"].ToString();
                    string regon = mdr["regon"].ToString();
                    string idKlienta = mdr["id_klienta"].ToString();
                    string validate = Walidacja.SprawdzKlienta(nip, pesel, regon);
                    query.Add("UPDATE klient SET walidacja='" + validate + "' WHERE id_klienta='" + idKlienta + "'");
                }
                mdr.Close();
                if (query.Count > 0)
                {
                    this.WykonajZapytania(query);
                }

                mdr = this.WykonajZapytania("SELECT id_klienta, nip, pesel, regon FROM klient_archiwum");
                query = new Queries();
                while (mdr.Read())
                {
                    string nip = mdr["nip"].ToString();
                    string pesel = mdr["pesel"].ToString();
                    string regon = mdr["regon"].ToString();
                    string idKlienta = mdr["id_klienta"].ToString();
                    string validate = Walidacja.SprawdzKlienta(nip, pesel, regon);
                    query.Add("UPDATE klient_archiwum SET walidacja='" + validate + "' WHERE id_klienta='" + idKlienta + "'");
                }
                mdr.Close();
                if (query.Count > 0)
                {
                    this.WykonajZapytania(query);
                }


            }
            catch (Exception ex)
            {

                throw (ex);
            }






            
        }

        /// <summary>
        /// Renumbers transaction cards within each registration date, in date order, starting at 1.
        /// For dates d1, d1, d2 the numbers are 1, 2, 1. Dates are compared by their text, and the
        /// order of cards that share a date is left to the server.
        /// </summary>
        private void KontrolaKart()
        {
            try
            {
                MySQLDriverCS.MySQLDataReader mdr = this.WykonajZapytania("SELECT id_karty, data_rejestracji_transakcji FROM karta_transakcji ORDER BY data_rejestracji_transakcji");
                Queries query = new Queries();
                string aktualnaData = "";
                long idKarty;
                long numerRejestracji = 0;

                while (mdr.Read())
                {
                    idKarty = Convert.ToInt64(mdr["id_karty"].ToString());
                    if (aktualnaData == mdr["data_rejestracji_transakcji"].ToString())
                    {
                        numerRejestracji++;
                    }
                    else
                    {
                        aktualnaData = mdr["data_rejestracji_transakcji"].ToString();
                        numerRejestracji = 1;
                    }



                    query.Add("UPDATE karta_transakcji SET numer_rejestracji_transakcji='" + numerRejestracji.ToString() + "' WHERE id_karty='" + idKarty.ToString() + "'");

                }
                mdr.Close();
                if (query.Count != 0)
                {
                    this.WykonajZapytania(query);
                }

            }
            catch (Exception ex)
            {

                throw (ex);
            }
        }


        #endregion


        #region Metody wykonujące zapytania

        private void WykonajZapytaniaMimoBledow(Queries zapytania)
        {

            // Uses a connection of its own built from the form fields, not BD.SBD, and disposes it
            // once every statement has been tried. Each failure appends its exception text to the
            // log.
            BD bd = new BD(this.ipTextBox.Text, this.bazaDanychTextBox.Text, this.rootTextBox.Text, this.hasloTextBox.Text);

            foreach (string s in zapytania)
            {
                try
                {
                    bd.ExNonQuery(s);
                }
                catch (System.Exception e)
                {
                    this.logs.Text += e.ToString();
                }
            }
            bd.Dispose();
        }

        private MySQLDriverCS.MySQLDataReader[] WykonajZapytania(Queries zapytania)
        {
            // Resets the database name to the text box value before every batch. This undoes a
            // temporary name such as "test" from CreationButton_Click. Callers index the returned
            // array by statement position.
            BD.SBD.BazaDanych = this.bazaDanychTextBox.Text;
            return BD.SExQueryDRs(zapytania);
        }

        private MySQLDriverCS.MySQLDataReader WykonajZapytania(string zapytania)
        {
            // Unlike the batch overload, this one keeps whatever database name BD.SBD currently
            // has.
            return BD.SExQueryDR(zapytania);
        }

        private MySQLDriverCS.MySQLDataReader[] WykonajZapytaniaMySQL(Queries zapytania)
        {
            // Saves the current database name, runs the batch against "mysql", then restores the
            // name so later calls go back to the saved database.
            string bazaDanych = BD.SBD.BazaDanych;
            BD.SBD.BazaDanych = "mysql";
            MySQLDriverCS.MySQLDataReader[] mdr = BD.SExQueryDRs(zapytania);
            BD.SBD.BazaDanych = bazaDanych;
            return mdr;
        }

        #endregion
        #endregion
    }
}
