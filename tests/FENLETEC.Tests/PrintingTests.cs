/*
 * Checks the printing library on the example program's template. Bound builds a DataTable of
 * numbered rows and binds it through Program.CreateDoc, and Field reads PrintDoc's private state
 * by reflection so each page can be followed. The tests print to a PDF printer, split a long table
 * with GeneratePage on an in-memory Graphics, reprint through a preview controller, and lay out a
 * hand-built template whose texts, rows and cells are taller than a page. A last test checks the
 * LongCollection indexer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using FENLETEC.Classes.BasicCollections;
using FENLETEC.PrindLib;
using FENLETEC.PrintExample;
using Xunit;

namespace FENLETEC.Tests
{
	/// <summary>
	/// The printing library on the example's template: a title and a table of two cells a row.
	/// </summary>
	public class PrintingTests
	{
		/// <summary>
		/// Rows are numbered from 1, so the first cell of each printed row can be compared with its
		/// position.
		/// </summary>
		static PrintDoc Bound(int count)
		{
			DataTable rows = new DataTable();
			rows.Columns.Add("numer");
			rows.Columns.Add("tytul");
			for (int i = 1; i <= count; i++)
				rows.Rows.Add(i.ToString(), "Akt " + i);
			return Program.CreateDoc(rows, "2026");
		}

		static object Field(PrintDoc doc, string name)
		{
			// GetField returns null for a name that does not exist, so a wrong name fails here
			// with a NullReferenceException.
			return typeof(PrintDoc).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc);
		}

		[Fact]
		public void PrintingOnThePdfPrinterSpreadsTheRowsOverThePagesTheyNeedAndEnds()
		{
			// Counting the PDFs already in the folder lets the loop below pick out only a file
			// made by this print.
			string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			Directory.CreateDirectory(folder);
			int before = Directory.GetFiles(folder, "*.pdf").Length;
			PrintDoc doc = Bound(80);
			// The table square under the template's second child. Its Childrens count is recorded
			// at each PrintPage, and the asserts need that count to be below 80 after the first
			// page, to fall on every later page and to end at 0.
			PrintSquare table = ((PrintSquare)Field(doc, "allDataPS")).Childrens[1].Childrens[0];
			List<int> left = new List<int>();
			((PrintDocument)Field(doc, "pDoc")).PrintPage += (sender, e) => left.Add(table.Childrens.Count);

			// Print runs on a worker task, so a hang fails the test after 60 seconds instead of
			// blocking it.
			Assert.True(Task.Run(() => doc.Print()).Wait(TimeSpan.FromSeconds(60)));

			Assert.True(left.Count > 1);
			Assert.Equal(0, left.Last());
			for (int i = 0; i < left.Count; i++)
				Assert.True(left[i] < (i == 0 ? 80 : left[i - 1]));
			string pdf = null;
			// Polls every 500 ms, up to 30 seconds in all, because the file may appear after Print
			// returns. It takes the newest file beyond the ones counted before.
			for (int i = 0; i < 60 && pdf == null; i++, Thread.Sleep(500))
				pdf = Directory.GetFiles(folder, "*.pdf").OrderBy(File.GetLastWriteTime).Skip(before).LastOrDefault();
			Thread.Sleep(1000);
			Process info = Process.Start(new ProcessStartInfo("pdfinfo", "\"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			// pdfinfo's page count must equal the number of PrintPage events.
			Assert.Contains("Pages:           " + left.Count + "\n", info.StandardOutput.ReadToEnd());
		}

		[Fact]
		public void GeneratePageSplitsALongTableOverPagesEachRowOnceInOrder()
		{
			PrintDoc doc = Bound(150);
			// The page size is set to match the bitmap the pages are laid out on.
			doc.Szablon.Size = new SizeF(827, 1169);
			List<string> printed = new List<string>();
			using (Bitmap bitmap = new Bitmap(827, 1169))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				int pages = 0;
				do
				{
					// The second child of the generated page is the body. Its children are the
					// table parts on this page, and each row's first cell holds the row number.
					PrintSquare body = doc.GeneratePage(g).Childrens[1];
					int rows = printed.Count;
					foreach (PrintSquare tablePage in body.Childrens)
						foreach (PrintSquare row in tablePage.Childrens)
							printed.Add(row.Childrens[0].Text);
					// Every page must add at least one row, or the split would make no progress.
					Assert.True(printed.Count > rows);
					pages++;
				}
				while ((bool)Field(doc, "hasMorePages") && pages < 20);
				Assert.InRange(pages, 2, 19);
			}
			// All 150 numbers must appear exactly once, and in order, across the pages.
			Assert.Equal(Enumerable.Range(1, 150).Select(i => i.ToString()), printed);
		}

		[Fact]
		public void ASecondRunPrintsTheSamePagesAsTheFirst()
		{
			PrintDoc doc = Bound(80);
			PrintDocument pDoc = (PrintDocument)Field(doc, "pDoc");
			// A preview controller keeps the pages in memory instead of sending them to a printer,
			// so their number can be read back.
			PreviewPrintController preview = new PreviewPrintController();
			pDoc.PrintController = preview;
			doc.Print();
			int pages = preview.GetPreviewPageInfo().Length;
			// The same doc is printed again, and the page count must not change.
			doc.Print();
			Assert.True(pages > 1);
			Assert.Equal(pages, preview.GetPreviewPageInfo().Length);
		}

		static PrintSquare Text(string name, string text, PrintingPositionType position)
		{
			PrintSquare square = new PrintSquare();
			square.Name = name;
			square.Text = text;
			square.Font = new Font("Arial", 10f);
			square.PrintPosition = position;
			return square;
		}

		static PrintSquare Row(string name, string text, PrintingPositionType position)
		{
			// The row's own text is empty. Its two children split its width in half: the first
			// holds "1" and the second the given text.
			PrintSquare row = Text(name, "", position);
			row.ChildrenArrange = ChildrenArrangeType.Horizontall;
			row.Size.Height = 30;
			foreach (string cell in new string[] { "1", text })
			{
				PrintSquare square = Text(name, cell, PrintingPositionType.None);
				square.WidthSizeType = System.Windows.Forms.SizeType.Percent;
				square.PercentWidth = 50;
				row.Childrens.Add(square);
			}
			return row;
		}

		[Fact]
		public void TextsRowsAndCellsLongerThanAPageGoOnTheNextPagesWholeAndFitTheirPlace()
		{
			// 900 numbered words give a text much taller than one page, so every long part has to
			// continue over several pages.
			string longText = string.Join(" ", Enumerable.Range(1, 900).Select(i => "slowo" + i));
			OnePagePS szablon = new OnePagePS();
			szablon.ChildrenArrange = ChildrenArrangeType.Verticall;
			AutoYPS body = new AutoYPS();
			body.SquareType = SquareType.AutoSizeY;
			body.ChildrenArrange = ChildrenArrangeType.Verticall;
			szablon.Childrens.Add(body);
			body.Childrens.Add(Text("naglowek", "Wypisy", PrintingPositionType.AllOnPage));
			body.Childrens.Add(Row("grupa", "stala", PrintingPositionType.AllOnPage | PrintingPositionType.ConstSize));
			body.Childrens.Add(Text("tekst", longText, PrintingPositionType.None));
			body.Childrens.Add(Row("wiersz", longText, PrintingPositionType.None));
			TableDataPS table = new TableDataPS();
			table.SquareType = SquareType.TableData;
			table.ChildrenArrange = ChildrenArrangeType.Verticall;
			table.Text = table.Name = "tabela";
			// Every bound DataRow is laid out by this row template. Its cells are all named
			// komorka, so their texts collect under a single key.
			table.RowSzablon = Row("komorka", "", PrintingPositionType.None);
			body.Childrens.Add(table);
			DataTable rows = new DataTable();
			rows.Columns.Add("numer");
			rows.Columns.Add("tytul");
			rows.Rows.Add("1", longText);
			szablon.BindTab(rows, "tabela");
			PrintDoc doc = new PrintDoc();
			doc.Szablon = szablon;
			doc.Szablon.Size = new SizeF(827, 1169);

			Dictionary<string, string> printed = new Dictionary<string, string>();
			using (Bitmap bitmap = new Bitmap(827, 1169))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				int pages = 0;
				do
				{
					PrintSquare page = doc.GeneratePage(g);
					page.ResetSizes();
					float used = 0;
					foreach (PrintSquare square in page.Childrens[0].Childrens)
					{
						used += square.Size.Height;
						// For the table, every cell of every row is kept, which is why komorka
						// expects "1" before the long text. Other rows skip their first cell,
						// which holds "1", and squares without children count as themselves.
						foreach (PrintSquare part in square.Name == "tabela" ? square.Childrens.SelectMany(row => row.Childrens) : square.Childrens.Count > 0 ? square.Childrens.Skip(1) : new PrintSquare[] { square })
						{
							string before;
							printed.TryGetValue(part.Name, out before);
							printed[part.Name] = before + part.Text;
							// Measured at the part's width, the text must fit the part's height,
							// with one unit of slack for rounding.
							Assert.True(g.MeasureString(part.Text, part.Font, (int)part.Size.Width).Height <= part.Size.Height + 1, part.Name + " does not fit on page " + pages);
						}
					}
					// The top-level squares' heights added together must fit within the body's
					// height.
					Assert.True(used <= page.Childrens[0].Size.Height + 1);
					pages++;
				}
				while ((bool)Field(doc, "hasMorePages") && pages < 30);
				// The test expects at least 3 pages, and the 30-page cap fails the range check if
				// paging never ends.
				Assert.InRange(pages, 3, 29);
			}
			// Texts joined over all pages must equal the originals, so nothing was lost or doubled
			// at a page break.
			Assert.Equal("Wypisy", printed["naglowek"]);
			Assert.Equal("stala", printed["grupa"]);
			Assert.Equal(longText, printed["tekst"]);
			Assert.Equal(longText, printed["wiersz"]);
			Assert.Equal("1" + longText, printed["komorka"]);
		}

		[Fact]
		public void LongCollectionIndexerReplacesAndAppendsAtCount()
		{
			LongCollection list = new LongCollection();
			list.Add(1);
			// Index 0 replaces the value, and index 1, which equals Count, appends; the list ends
			// as 5, 7.
			list[0] = 5;
			list[1] = 7;
			Assert.Equal(new long[] { 5, 7 }, list.Cast<long>());
		}
	}
}
