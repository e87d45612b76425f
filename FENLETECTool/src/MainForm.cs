/*
 * A main window with a File menu that closes the form and a View menu that switches between an
 * operations view and a history view, both placed at the same spot. The menu handlers swap the
 * views' Visible flags, and the history list is reloaded each time it is shown. Main, the entry
 * point, runs a ToolForm, not this class.
 */
namespace FENLETEC.Tool
{
	/// <summary>
	/// Enables simple GUI limit database managment.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container that owns the main menu; it is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu menu;
		private System.Windows.Forms.MenuItem FileMenuItem;
		private System.Windows.Forms.MenuItem FileCloseMenuItem;
		private System.Windows.Forms.MenuItem ViewMenuItem;
		private System.Windows.Forms.MenuItem ViewOperationsMenuItem;
		private System.Windows.Forms.MenuItem ViewHistoryMenuItem;
		private FENLETEC.Tool.Views.HistoryView history;
		private FENLETEC.Tool.Views.OperationsView operations;

		/*********** Code generated with VS.NET ***********/
		#region protected: void Dispose(bool disposing)
		/// <summary>
		/// Releases the resources used by the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose; when disposing is false
			// they are left alone.
			if( disposing )
				if (components != null)
				{
					components.Dispose();
				}
			
			base.Dispose( disposing );
		}
		#endregion
		#region private: void InitializeComponent()
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menu = new System.Windows.Forms.MainMenu(this.components);
			this.FileMenuItem = new System.Windows.Forms.MenuItem();
			this.FileCloseMenuItem = new System.Windows.Forms.MenuItem();
			this.ViewMenuItem = new System.Windows.Forms.MenuItem();
			this.ViewOperationsMenuItem = new System.Windows.Forms.MenuItem();
			this.ViewHistoryMenuItem = new System.Windows.Forms.MenuItem();
			this.operations = new FENLETEC.Tool.Views.OperationsView();
			this.history = new FENLETEC.Tool.Views.HistoryView();
			this.SuspendLayout();
			// 
			// System.Windows.Forms.MainMenu menu
			// 
			this.menu.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
														this.FileMenuItem,
														this.ViewMenuItem});
			// 
			// System.Windows.Forms.MenuItem FileMenuItem
			// 
			this.FileMenuItem.Index = 0;
			this.FileMenuItem.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
														this.FileCloseMenuItem});
			this.FileMenuItem.Text = "&Plik";
			// 
			// System.Windows.Forms.MenuItem FileCloseMenuItem
			// 
			this.FileCloseMenuItem.Index = 0;
			this.FileCloseMenuItem.Text = "&Wyjście";
			this.FileCloseMenuItem.Click += new System.EventHandler(this.FileCloseMenuItem_Click);
			// 
			// System.Windows.Forms.MenuItem ViewMenuItem
			// 
			this.ViewMenuItem.Index = 1;
			this.ViewMenuItem.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
														this.ViewOperationsMenuItem,
														this.ViewHistoryMenuItem});
			this.ViewMenuItem.Text = "&Widok";
			// 
			// System.Windows.Forms.MenuItem ViewOperationsMenuItem
			// 
			this.ViewOperationsMenuItem.Index = 0;
			this.ViewOperationsMenuItem.Text = "&Operacje";
			this.ViewOperationsMenuItem.Click += new System.EventHandler(this.ViewOperationsMenuItem_Click);
			// 
			// System.Windows.Forms.MenuItem ViewHistoryMenuItem
			// 
			this.ViewHistoryMenuItem.Index = 1;
			this.ViewHistoryMenuItem.Text = "&Historia";
			this.ViewHistoryMenuItem.Click += new System.EventHandler(this.ViewHistoryMenuItem_Click);
			// 
			// OperationsView MainForm.operations
			// 
			this.operations.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.operations.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(242)), ((System.Byte)(203)));
			this.operations.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.operations.Location = new System.Drawing.Point(0, 1);
			this.operations.Name = "operations";
			this.operations.Size = new System.Drawing.Size(478, 335);
			this.operations.TabIndex = 1;
			// 
			// HistoryView MainForm.history
			// 
			this.history.BackColor = System.Drawing.SystemColors.Control;
			this.history.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.history.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.history.ForeColor = System.Drawing.SystemColors.ControlText;
			this.history.Location = new System.Drawing.Point(0, 1);
			this.history.Name = "history";
			this.history.Size = new System.Drawing.Size(465, 330);
			this.history.TabIndex = 0;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(477, 339);
			this.Controls.Add(this.operations);
			this.Controls.Add(this.history);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.menu;
			this.Name = "MainForm";
			this.ResumeLayout(false);
		}
		#endregion
		#region public: MainForm()
		/// <summary>
		/// Creates a new instance of the class.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
		}
		#endregion
		#region private: void FileCloseMenuItem_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Event handler responsible for closing the form.
		/// </summary>
		private void FileCloseMenuItem_Click(object sender, System.EventArgs e)
		{
			// close current form
			Close();
		}
		#endregion
		#region private: void ViewOperationsMenuItem_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Event handler responsible for showing `Operations view'.
		/// </summary>
		private void ViewOperationsMenuItem_Click(object sender, System.EventArgs e)
		{
			// Both views sit at (0, 1), so one must be hidden for the other to be seen.
			operations.Visible = true;
			history.Visible = false;
		}
		#endregion
		#region private: void ViewHistoryMenuItem_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Event handler responsible for showing `History view'.
		/// </summary>
		private void ViewHistoryMenuItem_Click(object sender, System.EventArgs e)
		{
			operations.Visible = false;
			history.Visible = true;
			// The list is reloaded after the view is made visible, on every switch to it.
			history.UpdateHistoryList();
		}
		#endregion
		#region private: static void Main()
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[System.STAThread]
		private static void Main() 
		{
			// This must run before any control is created, so it comes before new ToolForm().
			System.Windows.Forms.Application.EnableVisualStyles();
			// Application.Run returns when the ToolForm closes, and Main ends with it.
			System.Windows.Forms.Application.Run(new ToolForm());
		}
		#endregion
	}
}
