/*
 * The window the application opens: a fixed-size form with a File menu that closes it and a View
 * menu that swaps between an operations view and a history view. Both views fill the whole client
 * area. History starts hidden, so operations shows first. The menu handlers flip the views'
 * Visible flags, and choosing history also reloads its list.
 */
namespace FENLETEC.Tool
{
	/// <summary>
	/// Enables simple GUI limit database managment.
	/// </summary>
	public sealed class ToolForm : System.Windows.Forms.Form
	{
		/* GUI components */
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created on the components container, so disposing that container also disposes the menu.
		/// </summary>
		private System.Windows.Forms.MainMenu menu;
		private System.Windows.Forms.MenuItem FileMenuItem;
		private System.Windows.Forms.MenuItem FileCloseMenuItem;
		private System.Windows.Forms.MenuItem ViewMenuItem;
		private System.Windows.Forms.MenuItem ViewOperationsMenuItem;
		private System.Windows.Forms.MenuItem ViewHistoryMenuItem;
		private FENLETEC.Tool.Views.HistoryView history;
		private FENLETEC.Tool.Views.OperationsView operations;

		#region Code generated with VS.NET

		#region private: void InitializeComponent()
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolForm));
			this.menu = new System.Windows.Forms.MainMenu(this.components);
			this.FileMenuItem = new System.Windows.Forms.MenuItem();
			this.FileCloseMenuItem = new System.Windows.Forms.MenuItem();
			this.ViewMenuItem = new System.Windows.Forms.MenuItem();
			this.ViewOperationsMenuItem = new System.Windows.Forms.MenuItem();
			this.ViewHistoryMenuItem = new System.Windows.Forms.MenuItem();
			this.history = new FENLETEC.Tool.Views.HistoryView();
			this.operations = new FENLETEC.Tool.Views.OperationsView();
			this.SuspendLayout();
			// 
			// MainMenu menu
			// 
			this.menu.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
						this.FileMenuItem,
						this.ViewMenuItem});
			// 
			// MenuItem FileMenuItem
			// 
			this.FileMenuItem.Index = 0;
			this.FileMenuItem.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
						this.FileCloseMenuItem});
			this.FileMenuItem.Text = "&Plik";
			// 
			// MenuItem FileCloseMenuItem
			// 
			this.FileCloseMenuItem.Index = 0;
			this.FileCloseMenuItem.Text = "&Wyjście";
			this.FileCloseMenuItem.Click += new System.EventHandler(this.FileCloseMenuItem_Click);
			// 
			// MenuItem ViewMenuItem
			// 
			this.ViewMenuItem.Index = 1;
			this.ViewMenuItem.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
						this.ViewOperationsMenuItem,
						this.ViewHistoryMenuItem});
			this.ViewMenuItem.Text = "&Widok";
			// 
			// MenuItem ViewOperationsMenuItem
			// 
			this.ViewOperationsMenuItem.Index = 0;
			this.ViewOperationsMenuItem.Text = "&Operacje";
			this.ViewOperationsMenuItem.Click += new System.EventHandler(this.ViewOperationsMenuItem_Click);
			// 
			// MenuItem ViewHistoryMenuItem
			// 
			this.ViewHistoryMenuItem.Index = 1;
			this.ViewHistoryMenuItem.Text = "&Historia";
			this.ViewHistoryMenuItem.Click += new System.EventHandler(this.ViewHistoryMenuItem_Click);
			// 
			// HistoryView ToolForm.history
			// 
			this.history.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.history.AutoSize = true;
			this.history.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(242)), ((System.Byte)(203)));
			this.history.Dock = System.Windows.Forms.DockStyle.Fill;
			this.history.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.history.ForeColor = System.Drawing.SystemColors.ControlText;
			this.history.Location = new System.Drawing.Point(0, 0);
			this.history.Name = "history";
			this.history.Size = new System.Drawing.Size(478, 369);
			this.history.TabIndex = 1;
			this.history.Visible = false;
			// 
			// OperationsView ToolForm.operations
			// 
			this.operations.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.operations.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(242)), ((System.Byte)(203)));
			this.operations.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.operations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.operations.Location = new System.Drawing.Point(0, 0);
			this.operations.Name = "operations";
			this.operations.Size = new System.Drawing.Size(478, 369);
			this.operations.TabIndex = 0;
			// 
			// ToolForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(242)), ((System.Byte)(203)));
			this.ClientSize = new System.Drawing.Size(472, 337);
			this.Controls.Add(this.history);
			this.Controls.Add(this.operations);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(478, 390);
			this.Menu = this.menu;
			this.MinimumSize = new System.Drawing.Size(478, 390);
			this.Name = "ToolForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Repertorium narzędzia";
			this.TransparencyKey = System.Drawing.Color.Crimson;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
		#region public: ToolForm()
		/// <summary>
		/// Creates a new instance of the class.
		/// </summary>
		public ToolForm()
		{
			// Required designer initialization.
			InitializeComponent();
		}
		#endregion
		#region Menu events
		private void FileCloseMenuItem_Click(object sender, System.EventArgs e)
		{
			// Effect: close current form
			Close();
		}

		private void ViewOperationsMenuItem_Click(object sender, System.EventArgs e)
		{
			// Effect: switching from `Histroty view' to `Operations view'
			operations.Visible = true;
			// The other view must be hidden because both are docked to fill the same area.
			history.Visible = false;
		}

		private void ViewHistoryMenuItem_Click(object sender, System.EventArgs e)
		{
			// Effect: switching from `Operations view' to 'Histroty view'
			operations.Visible = false;
			history.Visible = true;

			// Update `history' view
			history.UpdateHistoryList();
		}
		#endregion
		#region protected: void Dispose(bool disposing)
		/// <summary>
		/// Releases the resources used by the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
				if (components != null)
				{
					// Releases the menu held by the container; base.Dispose runs whether or not
					// disposing is set.
					components.Dispose();
				}

			base.Dispose( disposing );
		}
		#endregion
	}
}
