/*
 * Builds a page template with a title and a table body, binds an 80-row sample DataTable and a
 * period string into it, and then prints or previews the resulting PrintDoc according to the first
 * command-line argument. CreateDoc builds the template through CreateSzablon and binds both values
 * before attaching it to the document.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FENLETEC.PrindLib;

namespace FENLETEC.PrintExample
{
	/// <summary>
	/// Prints a list of repertorium entries through the library's printing squares:
	/// PrintExample print | preview | settings (the settings form, then the preview).
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// A vertical page with a title and a body whose table "wiersze" has a row of two cells.
		/// </summary>
		public static OnePagePS CreateSzablon()
		{
			OnePagePS page = new OnePagePS();
			page.ChildrenArrange = ChildrenArrangeType.Verticall;

			PrintSquare title = new PrintSquare();
			// The "$OKRES" token is the same string passed to BindVars in CreateDoc, so the two
			// must change together.
			title.Text = "Repertorium: $OKRES";
			title.Font = new System.Drawing.Font("Arial", 14f);
			title.HeightSizeType = SizeType.Absolute;
			title.Size.Height = 40;
			page.Childrens.Add(title);

			AutoYPS body = new AutoYPS();
			body.SquareType = SquareType.AutoSizeY;
			body.ChildrenArrange = ChildrenArrangeType.Verticall;
			page.Childrens.Add(body);

			TableDataPS table = new TableDataPS();
			table.SquareType = SquareType.TableData;
			table.ChildrenArrange = ChildrenArrangeType.Verticall;
			// "wiersze" is the name passed to BindTab in CreateDoc, so the two must match.
			table.Text = "wiersze";
			body.Childrens.Add(table);

			PrintSquare row = new PrintSquare();
			row.ChildrenArrange = ChildrenArrangeType.Horizontall;
			row.Frame.Down = 1;
			// The two cell widths, 30 and 70 percent, add up to 100 for the two DataTable columns.
			foreach (float percent in new float[] { 30, 70 })
			{
				PrintSquare cell = new PrintSquare();
				cell.Font = new System.Drawing.Font("Arial", 10f);
				cell.WidthSizeType = SizeType.Percent;
				cell.PercentWidth = percent;
				row.Childrens.Add(cell);
			}
			// The row is set as RowSzablon rather than added to the table's Childrens.
			table.RowSzablon = row;
			return page;
		}

		public static PrintDoc CreateDoc(DataTable rows, string okres)
		{
			OnePagePS szablon = CreateSzablon();
			szablon.BindVars(okres, "$OKRES");
			szablon.BindTab(rows, "wiersze");
			PrintDoc doc = new PrintDoc();
			doc.Szablon = szablon;
			return doc;
		}

		[STAThread]
		public static void Main(string[] args)
		{
			DataTable rows = new DataTable();
			rows.Columns.Add("numer");
			rows.Columns.Add("tytul");
			for (int i = 1; i <= 80; i++)
				rows.Rows.Add("Rep. A nr " + i + "/2026", "Akt notarialny numer " + i);

			PrintDoc doc = CreateDoc(rows, "2026");
			// A missing argument, or any value other than "print" or "settings", ends in a
			// preview.
			string what = args.Length > 0 ? args[0] : "preview";
			if (what == "print")
				doc.Print();
			else
			{
				// With "settings", the form is shown first and the preview still follows.
				if (what == "settings")
					doc.ShowPrintSettingsForm();
				doc.Preview();
			}
		}
	}
}
