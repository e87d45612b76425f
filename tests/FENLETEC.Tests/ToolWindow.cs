using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using FENLETEC.DB;
using FENLETEC.Tool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENLETEC.Tests
{
	/// <summary>
	/// The test server's login (README) and direct statements for setting up and checking data.
	/// </summary>
	static class Db
	{
		public const string Server = "127.0.0.1", User = "fenletec", Password = "fenletec";

		public static void Exec(string baza, params string[] statements)
		{
			using (BD bd = new BD(Server, baza, User, Password))
				foreach (string statement in statements)
					bd.ExNonQuery(statement);
		}

		public static string Value(string baza, string query)
		{
			using (BD bd = new BD(Server, baza, User, Password))
			{
				DataTable result = bd.ExQueryDT(query);
				return result.Rows.Count == 0 ? null : result.Rows[0][0].ToString();
			}
		}

		public static void Drop(string baza)
		{
			Exec("mysql", "DROP DATABASE IF EXISTS `" + baza + "`");
		}
	}

	/// <summary>
	/// The tool's window, shown and used as a user does.
	/// </summary>
	sealed class ToolWindow : IDisposable
	{
		public readonly ToolForm Form = new ToolForm();

		/// <summary>
		/// Shows the window; with a database name, fills the server fields with the test login.
		/// </summary>
		public ToolWindow(string baza)
		{
			Form.Show();
			if (baza == null)
				return;
			Set("bazaDanychTextBox", baza);
			Set("rootTextBox", Db.User);
			Set("hasloTextBox", Db.Password);
		}

		public T Find<T>(string name) where T : Control
		{
			foreach (Control control in Form.Controls.Find(name, true))
				if (control is T)
					return (T)control;
			return null;
		}

		public void Set(string name, string text)
		{
			Find<TextBoxBase>(name).Text = text;
		}

		public string Log
		{
			get { return Find<RichTextBox>("logs").Text; }
		}

		public void Click(string button)
		{
			((ToolStripButton)Find<ToolStrip>("toolStrip").Items[button]).PerformClick();
		}

		/// <summary>
		/// Clicks a toolbar button and answers its confirmation box Yes.
		/// </summary>
		public void Confirm(string button)
		{
			WhenModal(box => box.DialogResult = DialogResult.Yes);
			Click(button);
		}

		public void Menu(string item)
		{
			((MenuItem)typeof(ToolForm).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).PerformClick();
		}

		/// <summary>
		/// Utwórz on a fresh database of this name.
		/// </summary>
		public void Utworz()
		{
			Db.Drop(Find<TextBox>("bazaDanychTextBox").Text);
			Confirm("creationTSButton");
			Assert.Equal("Zakończono tworzenie", Log);
		}

		/// <summary>
		/// Acts on the next modal form once it is open, then stops.
		/// </summary>
		public static void WhenModal(Action<Form> act)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					if (form.Modal)
					{
						timer.Dispose();
						act(form);
						break;
					}
			};
			timer.Start();
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}
}
