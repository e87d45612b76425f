/*
 * Drives the tool's ToolForm through the ToolWindow helper as a user would, with toolbar buttons,
 * menu items, text fields and modal boxes, against databases on the test server. Most tests first
 * run Utworz to create a fresh database, change its data directly through Db, click one job, and
 * then check the log text and the resulting rows. Each database name belongs to one test. Db.Value
 * returns the first cell of a query as text, or null when no row comes back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FENLETEC.Classes.Configuration;
using FENLETEC.DB;
using FENLETEC.Tool;
using FENLETEC.Tool.Views;
using MySqlConnector;
using Xunit;

namespace FENLETEC.Tests
{
	/// <summary>
	/// The tool's window and its toolbar jobs, clicked as a user does.
	/// </summary>
	public class ToolJobsTests
	{
		[Fact]
		public void WindowOpensOnOperationsAndTheViewMenuSwitchesToHistoryAndBack()
		{
			using (ToolWindow window = new ToolWindow("fenletec"))
			{
				OperationsView operations = window.Find<OperationsView>("operations");
				HistoryView history = window.Find<HistoryView>("history");
				Assert.True(operations.Visible);
				Assert.False(history.Visible);
				// The update button's text carries the same version that Utworz writes into
				// informacja further below.
				Assert.Equal("Aktualizuj do  2.7.8", window.Find<ToolStrip>("toolStrip").Items["updateDataBaseTSButton"].Text);

				// Menu clicks a private MenuItem field of ToolForm found by reflection. Each
				// switch shows one view and hides the other.
				window.Menu("ViewHistoryMenuItem");
				Assert.True(history.Visible);
				Assert.False(operations.Visible);

				window.Menu("ViewOperationsMenuItem");
				Assert.True(operations.Visible);
				Assert.False(history.Visible);
			}
		}

		[Fact]
		public void RepertoriumIniFillsTheServerFields()
		{
			string ini = EdytorConfiguration.SavePath + "\\repertorium.ini";
			// The ini file is written before the window opens, and the null name stops ToolWindow
			// from setting any field, so the values read below can only come from the file.
			File.WriteAllLines(ini, new string[] { "IP=localhost", "Drukarka=PDF", "Baza=kancelaria" });
			try
			{
				using (ToolWindow window = new ToolWindow(null))
				{
					Assert.Equal("localhost", window.Find<TextBox>("ipTextBox").Text);
					Assert.Equal("kancelaria", window.Find<TextBox>("bazaDanychTextBox").Text);
				}
			}
			finally
			{
				// Deleted in finally, so a failed assert does not leave the file behind for later
				// starts.
				File.Delete(ini);
			}
		}

		[Fact]
		public void UtworzMakesEveryTableWithItsDefaultRowsAndHistory()
		{
			using (ToolWindow window = new ToolWindow("t_utworz"))
			{
				// Utworz drops any database of this name first and asserts the completion log, so
				// the counts below reflect only what creation wrote.
				window.Utworz();
				// Counts are compared as strings because Db.Value returns the ToString of the
				// first cell.
				Assert.Equal("40", Db.Value("t_utworz", "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema='t_utworz'"));
				Assert.Equal("58", Db.Value("t_utworz", "SELECT COUNT(*) FROM rodzaj"));
				Assert.Equal("5", Db.Value("t_utworz", "SELECT COUNT(*) FROM rodzaj_klienta"));
				Assert.Equal("23", Db.Value("t_utworz", "SELECT procent_podatku FROM podatek_stawki WHERE id_stawki=1"));
				Assert.Equal("1", Db.Value("t_utworz", "SELECT COUNT(*) FROM ostatnie_id"));
				Assert.Equal("1", Db.Value("t_utworz", "SELECT COUNT(*) FROM raport_kasowy"));
				Assert.Equal("2.7.8", Db.Value("t_utworz", "SELECT wersja FROM informacja"));
			}
		}

		[Fact]
		public void AktualizujBringsA250DatabaseToTheToolsVersionAndRunsNothingOnA278One()
		{
			using (ToolWindow window = new ToolWindow("t_aktualizuj"))
			{
				window.Utworz();
				// Columns listed in table order and position order form one string that captures
				// the whole schema, so the update must rebuild it exactly.
				string kolumny = "SELECT GROUP_CONCAT(table_name, '.', column_name ORDER BY table_name, ordinal_position) FROM information_schema.columns WHERE table_schema='t_aktualizuj'";
				string utworzone = Db.Value("t_aktualizuj", kolumny);
				// Removes tables and columns that a 2.5.0 database would not have, adds a deed,
				// and records 2.5.0 as the latest version, so the update has work to do.
				Db.Exec("t_aktualizuj",
					"DROP TABLE rodzaj_klienta, podatek_stawki, kurs_euro, zalacznik, ustawienia_ini",
					"ALTER TABLE czynnosc DROP COLUMN numer_aktu, DROP COLUMN id_zast_not, DROP COLUMN id_ref_czy",
					"ALTER TABLE ostatnie_id DROP COLUMN numer_aktu, DROP COLUMN id_zalacznika, DROP COLUMN rodzina_oplat, DROP COLUMN data_repertorium",
					"ALTER TABLE oplata DROP COLUMN pcc_od_s_kap, DROP COLUMN do_zestawienia_os, DROP COLUMN do_zestawienia_odkw, DROP COLUMN id_klienta_do_sd, DROP COLUMN id_klienta_do_pcc, DROP COLUMN id_klienta_do_ug, DROP COLUMN id_klienta_do_os, DROP COLUMN id_klienta_do_odkw, DROP COLUMN id_klienta_pl_os",
					"ALTER TABLE faktura DROP COLUMN gotowka",
					"INSERT INTO czynnosc (id_czynnosci, numer_repertorium, rodzina_oplat, data, znacznik_czasu) VALUES (7, '1/2026', 2, '2026-01-05', NOW())",
					"INSERT INTO informacja (wersja) VALUES ('2.5.0')");

				// Confirm answers the update's confirmation box Yes before clicking.
				window.Confirm("updateDataBaseTSButton");

				Assert.EndsWith("Zakończono aktualizację do wersji 2.7.8\n", window.Log);
				// After the update, the schema must match the one Utworz created.
				Assert.Equal(utworzone, Db.Value("t_aktualizuj", kolumny));
				Assert.Equal("5", Db.Value("t_aktualizuj", "SELECT COUNT(*) FROM podatek_stawki"));
				// The deed inserted with id 7 and rodzina_oplat 2 must move the counters to the
				// next values: 7 becomes 8 and 2 becomes 3.
				Assert.Equal("8", Db.Value("t_aktualizuj", "SELECT id_czynnosci FROM ostatnie_id"));
				Assert.Equal("3", Db.Value("t_aktualizuj", "SELECT rodzina_oplat FROM ostatnie_id"));
				// Ordering by id descending reads the most recent version row.
				Assert.Equal("2.7.8", Db.Value("t_aktualizuj", "SELECT wersja FROM informacja ORDER BY id_informacji DESC LIMIT 1"));

				// Clearing the log lets the second run's output be compared whole. On a database
				// already at the tool's version, only the completion line appears.
				window.Set("logs", "");
				window.Confirm("updateDataBaseTSButton");
				Assert.Equal("Zakończono aktualizację do wersji 2.7.8\n", window.Log);
			}
		}

		[Fact]
		public void UpgradeScriptsFillTheInvoiceFromAllItsDeedsAndTakeOnlyTheDTokenOutOfTransmisja()
		{
			// The window is used only for creation and then disposed; the rest of the test works
			// on the database directly.
			using (ToolWindow window = new ToolWindow("t_stara"))
				window.Utworz();
			// Invoice 5 is linked to deeds 30 and 31, each with one fee row; the second row has
			// NULL in wynagrodzenie_notariusza and podatek_vat. In the two cards' transmisja
			// values, D appears as a separate token and also inside words.
			Db.Exec("t_stara",
				"INSERT INTO czynnosc (id_czynnosci, numer_repertorium, rodzina_oplat, data, znacznik_czasu) VALUES (30, '30/2026', 1, '2026-01-05', NOW()), (31, '31/2026', 2, '2026-01-06', NOW())",
				"INSERT INTO oplata (id_oplaty, id_czynnosci, id_stawki, procent_podatku, oplata_sadowa, oplata_skarbowa, podatek_od_czynnosci_cywilnoprawnych, podatek_od_spadkow_i_darowizn, wynagrodzenie_notariusza, podatek_vat) VALUES (1, 30, 1, 0, 10, 1, 100, 0, 100, 22.5), (2, 31, 1, 0, 20, 2, 200, 5, NULL, NULL)",
				"INSERT INTO faktura (id_faktury, id_uslugodawcy, id_klienta) VALUES (5, 1, 1)",
				"INSERT INTO powiazanie_czynnosc_faktura (id_czynnosci, id_faktury, id_stawki) VALUES (30, 5, 1), (31, 5, 1)",
				"INSERT INTO karta_transakcji (id_czynnosci, id_osoby, numer_karty, transmisja) VALUES (30, 1, 1, 'E Dom D'), (30, 1, 2, 'D LED E')");

			// As Aktualizuj runs them on a database older than 2.2.0: each statement on its own,
			// the ones that fail on this newer schema passed over, then the invoices filled.
			BD.SBD = new BD(Db.Server, "t_stara", Db.User, Db.Password);
			// A failing statement is passed over by catching MySqlException, so the rest of the
			// script still runs.
			foreach (string statement in UpdateDataBaseVersion2_5_0.Create())
				try { BD.SBD.ExNonQuery(statement); } catch (MySqlException) { }
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// pl-PL writes decimals with a comma. The dots in the expected values below show the
			// amounts are still stored correctly, and finally restores the thread's culture even
			// if the call throws.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
			try
			{
				UpdateDataBaseVersion2_2_0.fillNewFaktura();
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}

			// The invoice sums both deeds: oplata_sadowa 10+20=30, oplata_skarbowa 1+2=3,
			// oplata_pcc 100+200=300 and oplata_sd 0+5=5.
			Assert.Equal("30 3 300 5", Db.Value("t_stara", "SELECT CONCAT_WS(' ', oplata_sadowa, oplata_skarbowa, oplata_pcc, oplata_sd) FROM faktura"));
			// Deed 30 keeps net fee 100 and rate 22.5. Deed 31, whose fee row had NULLs, gets no
			// net fee, which IFNULL shows as '-', and a rate of 22.
			Assert.Equal("30:100:22.5,31:-:22", Db.Value("t_stara", "SELECT GROUP_CONCAT(id_czynnosci, ':', IFNULL(wynagrodzenie_netto, '-'), ':', procent_podatku ORDER BY id_czynnosci) FROM powiazanie_czynnosc_faktura"));
			// Each card loses only its standalone D: 'E Dom D' becomes 'E Dom' and 'D LED E'
			// becomes 'LED E'. Both cards get wydruk Y.
			Assert.Equal("E Dom:Y,LED E:Y", Db.Value("t_stara", "SELECT GROUP_CONCAT(transmisja, ':', wydruk ORDER BY numer_karty) FROM karta_transakcji"));
		}

		[Fact]
		public void NaprawSetsTheCountersFromTheDataAndRefusesAnotherVersion()
		{
			using (ToolWindow window = new ToolWindow("t_napraw"))
			{
				window.Utworz();
				// The deed gives each counter a known value to follow: id 7, repertory number 12,
				// rodzina_oplat 4 and numer_aktu 5.
				Db.Exec("t_napraw", "INSERT INTO czynnosc (id_czynnosci, numer_repertorium, rodzina_oplat, data, znacznik_czasu, status, numer_aktu) VALUES (7, '12/2026', 4, '2026-01-05', NOW(), 'ARCHIWUM', 5)");

				// The repair must set each counter one past the data: 7 to 8, 12 to 13, 4 to 5 and
				// 5 to 6.
				window.Click("correctionTSButton");
				Assert.EndsWith("Zakończono naprawę danych", window.Log);
				Assert.Equal("8", Db.Value("t_napraw", "SELECT id_czynnosci FROM ostatnie_id"));
				Assert.Equal("13", Db.Value("t_napraw", "SELECT numer_repertorium FROM ostatnie_id"));
				Assert.Equal("5", Db.Value("t_napraw", "SELECT rodzina_oplat FROM ostatnie_id"));
				Assert.Equal("6", Db.Value("t_napraw", "SELECT numer_aktu FROM ostatnie_id"));

				// Appending a row with another version makes the latest version differ from the
				// tool's, so the next repair refuses to run.
				Db.Exec("t_napraw", "INSERT INTO informacja (wersja) VALUES ('2.7.7')");
				window.Click("correctionTSButton");
				Assert.Contains("Baza danych jest innej wersji niż narzędzie.", window.Log);
			}
		}

		[Fact]
		public void IndexowanieRepairsTheTablesAndWritesItsHistory()
		{
			using (ToolWindow window = new ToolWindow("t_indeksy"))
			{
				window.Utworz();
				window.Click("indexTSButton");
				Assert.EndsWith("Zakończono naprawę danych", window.Log);
				// Indexing writes its own history row, read here as the newest row in informacja.
				Assert.Equal("Baza danych odtworzona z backupu.", Db.Value("t_indeksy", "SELECT operacja FROM informacja ORDER BY id_informacji DESC LIMIT 1"));
			}
		}

		[Fact]
		public void UsunDropsTheDatabase()
		{
			using (ToolWindow window = new ToolWindow("t_usun"))
			{
				window.Utworz();
				// As a start whose repertorium.ini names another database leaves it.
				RepertoriumConfiguration.Baza = "t_usun_ini";
				// The index job runs with the changed setting in place, and the drop after it must
				// still remove t_usun.
				window.Click("indexTSButton");
				window.Confirm("destructionTSButton");
				Assert.Equal("Zakończono usuwanie", window.Log);
				Assert.Null(Db.Value("mysql", "SHOW DATABASES LIKE 't_usun'"));

				// The database typed into the form is the one dropped.
				Db.Exec("mysql", "CREATE DATABASE IF NOT EXISTS t_usun_inna");
				window.Set("bazaDanychTextBox", "t_usun_inna");
				window.Confirm("destructionTSButton");
				Assert.Equal("Zakończono usuwanie", window.Log);
				Assert.Null(Db.Value("mysql", "SHOW DATABASES LIKE 't_usun_inna'"));
			}
		}

		[Fact]
		public void JobWithoutPersonChangesNothingAndSaysSo()
		{
			// Dropping first means the missing database afterwards proves the refused job created
			// nothing.
			Db.Drop("t_bez_osoby");
			using (ToolWindow window = new ToolWindow("t_bez_osoby"))
			{
				// A name made only of a space counts as missing, so the job stops before it
				// creates the database.
				window.Set("osoba", " ");
				window.Confirm("creationTSButton");
				Assert.Contains("Dane osoby wykonującej operację muszą być uzupełnione", window.Log);
				Assert.Null(Db.Value("mysql", "SHOW DATABASES LIKE 't_bez_osoby'"));
			}
		}

		[Fact]
		public void SprawdzStatystykeMovesTheSuperiorFlagFrom101AndListsEntriesWithoutKinds()
		{
			using (ToolWindow window = new ToolWindow("t_sprawdz"))
			{
				window.Utworz();
				// Deed 20 has kind 4 as superior plus kind 30, deed 21 has no kinds, and deed 22
				// has kind 1.
				Db.Exec("t_sprawdz",
					"INSERT INTO czynnosc (id_czynnosci, numer_repertorium, rodzina_oplat, data, znacznik_czasu, numer_aktu) VALUES (20, '1/2010', 1, '2010-01-04', NOW(), 1), (21, '2/2010', 1, '2010-01-05', NOW(), 2), (22, '3/2010', 1, '2010-01-06', NOW(), 3)",
					"INSERT INTO powiazanie_czynnosc_rodzaj (id_czynnosci, id_rodzaju, czy_nadrzedny) VALUES (20, 4, 1), (20, 30, 0), (22, 1, 1)");

				window.Click("sprawdzStatTSButton");

				// The check moves deed 20's superior flag from kind 4 to kind 30.
				Assert.Equal("0", Db.Value("t_sprawdz", "SELECT czy_nadrzedny FROM powiazanie_czynnosc_rodzaj WHERE id_czynnosci=20 AND id_rodzaju=4"));
				Assert.Equal("1", Db.Value("t_sprawdz", "SELECT czy_nadrzedny FROM powiazanie_czynnosc_rodzaj WHERE id_czynnosci=20 AND id_rodzaju=30"));
				// Only deed 21 has no kinds, so only its number is listed. The header ends with
				// \r\n, and each entry ends with a comma and a space.
				Assert.Equal("Czynnosci bez statystyki: \r\n2/2010, ", window.Log);
			}
		}

		[Fact]
		public void HistoryListsTheOperationsAndShowsTheSelectedOnesDetails()
		{
			using (ToolWindow window = new ToolWindow("t_historia"))
			{
				window.Utworz();
				window.Set("osoba", "Anna Nowak");
				window.Set("opis", "Po awarii");
				// The index job adds a second history row that carries the person and description
				// typed into the form.
				window.Click("indexTSButton");

				window.Menu("ViewHistoryMenuItem");
				ListView list = window.Find<ListView>("informations");
				// There are two history rows, creation first and then the index job; SubItems 1
				// and 2 hold the version and the operation.
				Assert.Equal(2, list.Items.Count);
				Assert.Equal("Utworzenie bazy danych systemu AKT-3", list.Items[0].SubItems[2].Text);
				Assert.Equal("2.7.8", list.Items[1].SubItems[1].Text);

				// Selecting a row fills the detail labels with that operation's data.
				list.Items[1].Selected = true;
				Assert.Equal("Baza danych odtworzona z backupu.", window.Find<Label>("operacja").Text);
				Assert.Equal("Anna Nowak", window.Find<Label>("osoba").Text);
				Assert.Equal("Po awarii", window.Find<Label>("opis").Text);
			}
		}

		[Fact]
		public void StatisticsFormShowsTheLinkedExtractsOfTheDatesAndGivesThemTheChosenKind()
		{
			using (ToolWindow window = new ToolWindow("t_statystyka"))
			{
				window.Utworz();
				Db.Exec("t_statystyka",
					"INSERT INTO czynnosc (id_czynnosci, numer_repertorium, rodzina_oplat, data, znacznik_czasu, tytul) VALUES (100, '10/2026', 1, '2026-03-02', NOW(), 'Akt'), (101, '11/2026', 1, '2026-03-12', NOW(), 'Wypis B'), (102, '12/2026', 1, '2026-03-10', NOW(), 'Wypis A'), (103, '13/2026', 1, '2026-04-20', NOW(), 'Wypis C')",
					"INSERT INTO powiazanie_czynnosc_wypis (id_czynnosci, id_wypisu) VALUES (100, 101), (100, 102), (100, 103)",
					"INSERT INTO powiazanie_czynnosc_rodzaj (id_czynnosci, id_rodzaju, czy_nadrzedny) VALUES (101, 2, 0), (101, 4, 1), (101, 30, 0), (102, 2, 0), (100, 4, 1), (103, 4, 1)");

				string chosen = null, shown = null;
				// WhenModal is armed before the click because the statistics form opens modally
				// and blocks Click until it closes. The callback sets the range, reads the
				// preselected kind, shows and then changes the extracts, and closes the form in
				// finally so the test cannot hang.
				ToolWindow.WhenModal(form =>
				{
					try
					{
						((DateTimePicker)form.Controls.Find("odDTP", true)[0]).Value = new DateTime(2026, 3, 1);
						((DateTimePicker)form.Controls.Find("doDTP", true)[0]).Value = new DateTime(2026, 3, 12);
						chosen = form.Controls.Find("newStatCB", true)[0].Text;
						((Button)form.Controls.Find("pokazBT", true)[0]).PerformClick();
						shown = form.Controls.Find("logiTextBox", true)[0].Text;
						((Button)form.Controls.Find("zmienBT", true)[0]).PerformClick();
					}
					finally
					{
						form.Close();
					}
				});
				window.Click("zmienStatTSButton");

				Assert.Equal("301 Poświadczenie", chosen);
				// Of deed 100's extracts, 101 and 102 fall inside the range and 103 does not. They
				// are listed in date order, so 102 comes first, numbered 1/2 and 2/2.
				Assert.Equal("1/2 - 12/2026 " + new DateTime(2026, 3, 10).ToShortDateString() + " Wypis A\r\n2/2 - 11/2026 " + new DateTime(2026, 3, 12).ToShortDateString() + " Wypis B\r\n", shown);
				// Deeds 101 and 102 end with kind 2, not superior, and kind 54 as superior; deed
				// 101's kinds 4 and 30 are gone. Deed 103, outside the range, keeps only kind 4.
				Assert.Equal("2:0,54:1", Db.Value("t_statystyka", "SELECT GROUP_CONCAT(id_rodzaju, ':', czy_nadrzedny ORDER BY id_rodzaju) FROM powiazanie_czynnosc_rodzaj WHERE id_czynnosci=101"));
				Assert.Equal("2:0,54:1", Db.Value("t_statystyka", "SELECT GROUP_CONCAT(id_rodzaju, ':', czy_nadrzedny ORDER BY id_rodzaju) FROM powiazanie_czynnosc_rodzaj WHERE id_czynnosci=102"));
				Assert.Equal("4:1", Db.Value("t_statystyka", "SELECT GROUP_CONCAT(id_rodzaju, ':', czy_nadrzedny) FROM powiazanie_czynnosc_rodzaj WHERE id_czynnosci=103"));
			}
		}
	}
}
