namespace FENLETEC.Tool.Views
{
    partial class OperationsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Label LogiLabel;
        private System.Windows.Forms.RichTextBox opis;
        private System.Windows.Forms.Label OpisOperacjiLabel;
        private System.Windows.Forms.TextBox osoba;
        private System.Windows.Forms.Label OsobaWykonujacaLabel;
        private System.Windows.Forms.Label AktualnaWersjaBazyDanychLabel;
        private System.Windows.Forms.Label bazaDanychLabel;
        private System.Windows.Forms.Label rootLabel;
        private System.Windows.Forms.Label hasloLabel;
        private System.Windows.Forms.TextBox ipTextBox;
        private System.Windows.Forms.TextBox bazaDanychTextBox;
        private System.Windows.Forms.TextBox rootTextBox;
        private System.Windows.Forms.TextBox hasloTextBox;
        private System.Windows.Forms.Label IPLabel;
        private System.Windows.Forms.RichTextBox logs;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton updateDataBaseTSButton;
        private System.Windows.Forms.ToolStripButton destructionTSButton;
        private System.Windows.Forms.ToolStripButton creationTSButton;
        private System.Windows.Forms.ToolStripButton indexTSButton;
        private System.Windows.Forms.ToolStripButton correctionTSButton;
        private System.Windows.Forms.ToolStripButton zmienStatTSButton;
        private System.Windows.Forms.ToolStripButton sprawdzStatTSButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationsView));
            this.LogiLabel = new System.Windows.Forms.Label();
            this.opis = new System.Windows.Forms.RichTextBox();
            this.OpisOperacjiLabel = new System.Windows.Forms.Label();
            this.osoba = new System.Windows.Forms.TextBox();
            this.OsobaWykonujacaLabel = new System.Windows.Forms.Label();
            this.AktualnaWersjaBazyDanychLabel = new System.Windows.Forms.Label();
            this.ipTextBox = new System.Windows.Forms.TextBox();
            this.IPLabel = new System.Windows.Forms.Label();
            this.logs = new System.Windows.Forms.RichTextBox();
            this.bazaDanychLabel = new System.Windows.Forms.Label();
            this.bazaDanychTextBox = new System.Windows.Forms.TextBox();
            this.rootLabel = new System.Windows.Forms.Label();
            this.rootTextBox = new System.Windows.Forms.TextBox();
            this.hasloLabel = new System.Windows.Forms.Label();
            this.hasloTextBox = new System.Windows.Forms.TextBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.updateDataBaseTSButton = new System.Windows.Forms.ToolStripButton();
            this.destructionTSButton = new System.Windows.Forms.ToolStripButton();
            this.creationTSButton = new System.Windows.Forms.ToolStripButton();
            this.indexTSButton = new System.Windows.Forms.ToolStripButton();
            this.correctionTSButton = new System.Windows.Forms.ToolStripButton();
            this.zmienStatTSButton = new System.Windows.Forms.ToolStripButton();
            this.sprawdzStatTSButton = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogiLabel
            // 
            this.LogiLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LogiLabel.ForeColor = System.Drawing.Color.Black;
            this.LogiLabel.Location = new System.Drawing.Point(8, 94);
            this.LogiLabel.Name = "LogiLabel";
            this.LogiLabel.Size = new System.Drawing.Size(40, 20);
            this.LogiLabel.TabIndex = 19;
            this.LogiLabel.Text = "Logi";
            this.LogiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opis
            // 
            this.opis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.opis.ForeColor = System.Drawing.Color.Black;
            this.opis.HideSelection = false;
            this.opis.Location = new System.Drawing.Point(54, 39);
            this.opis.Name = "opis";
            this.opis.Size = new System.Drawing.Size(415, 50);
            this.opis.TabIndex = 10;
            this.opis.Text = "Operacje serwisowe";
            // 
            // OpisOperacjiLabel
            // 
            this.OpisOperacjiLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.OpisOperacjiLabel.ForeColor = System.Drawing.Color.Black;
            this.OpisOperacjiLabel.Location = new System.Drawing.Point(6, 38);
            this.OpisOperacjiLabel.Name = "OpisOperacjiLabel";
            this.OpisOperacjiLabel.Size = new System.Drawing.Size(42, 20);
            this.OpisOperacjiLabel.TabIndex = 9;
            this.OpisOperacjiLabel.Text = "Opis";
            this.OpisOperacjiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // osoba
            // 
            this.osoba.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.osoba.ForeColor = System.Drawing.Color.Black;
            this.osoba.Location = new System.Drawing.Point(54, 16);
            this.osoba.Name = "osoba";
            this.osoba.Size = new System.Drawing.Size(415, 20);
            this.osoba.TabIndex = 8;
            this.osoba.Text = "Administrator";
            // 
            // OsobaWykonujacaLabel
            // 
            this.OsobaWykonujacaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.OsobaWykonujacaLabel.ForeColor = System.Drawing.Color.Black;
            this.OsobaWykonujacaLabel.Location = new System.Drawing.Point(6, 16);
            this.OsobaWykonujacaLabel.Name = "OsobaWykonujacaLabel";
            this.OsobaWykonujacaLabel.Size = new System.Drawing.Size(100, 20);
            this.OsobaWykonujacaLabel.TabIndex = 7;
            this.OsobaWykonujacaLabel.Text = "Osoba";
            this.OsobaWykonujacaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AktualnaWersjaBazyDanychLabel
            // 
            this.AktualnaWersjaBazyDanychLabel.Location = new System.Drawing.Point(3, 25);
            this.AktualnaWersjaBazyDanychLabel.Name = "AktualnaWersjaBazyDanychLabel";
            this.AktualnaWersjaBazyDanychLabel.Size = new System.Drawing.Size(88, 20);
            this.AktualnaWersjaBazyDanychLabel.TabIndex = 4;
            this.AktualnaWersjaBazyDanychLabel.Text = "Wersja ";
            this.AktualnaWersjaBazyDanychLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ipTextBox
            // 
            this.ipTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ipTextBox.Location = new System.Drawing.Point(113, 15);
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.Size = new System.Drawing.Size(89, 20);
            this.ipTextBox.TabIndex = 3;
            this.ipTextBox.Text = "127.0.0.1";
            this.ipTextBox.TextChanged += ip_TextChanged;
            // 
            // IPLabel
            // 
            this.IPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.IPLabel.ForeColor = System.Drawing.Color.Black;
            this.IPLabel.Location = new System.Drawing.Point(69, 16);
            this.IPLabel.Name = "IPLabel";
            this.IPLabel.Size = new System.Drawing.Size(38, 20);
            this.IPLabel.TabIndex = 2;
            this.IPLabel.Text = "Adres";
            this.IPLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // logs
            // 
            this.logs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logs.ForeColor = System.Drawing.Color.Black;
            this.logs.Location = new System.Drawing.Point(54, 95);
            this.logs.Name = "logs";
            this.logs.ReadOnly = true;
            this.logs.Size = new System.Drawing.Size(415, 117);
            this.logs.TabIndex = 20;
            this.logs.TabStop = false;
            this.logs.Text = "";
            // 
            // bazaDanychLabel
            // 
            this.bazaDanychLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bazaDanychLabel.ForeColor = System.Drawing.Color.Black;
            this.bazaDanychLabel.Location = new System.Drawing.Point(8, 38);
            this.bazaDanychLabel.Name = "bazaDanychLabel";
            this.bazaDanychLabel.Size = new System.Drawing.Size(97, 20);
            this.bazaDanychLabel.TabIndex = 2;
            this.bazaDanychLabel.Text = "Nazwa bazy";
            this.bazaDanychLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bazaDanychTextBox
            // 
            this.bazaDanychTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bazaDanychTextBox.Location = new System.Drawing.Point(113, 38);
            this.bazaDanychTextBox.Name = "bazaDanychTextBox";
            this.bazaDanychTextBox.Size = new System.Drawing.Size(89, 20);
            this.bazaDanychTextBox.TabIndex = 3;
            this.bazaDanychTextBox.Text = "fenletec";
            // 
            // rootLabel
            // 
            this.rootLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rootLabel.ForeColor = System.Drawing.Color.Black;
            this.rootLabel.Location = new System.Drawing.Point(229, 10);
            this.rootLabel.Name = "rootLabel";
            this.rootLabel.Size = new System.Drawing.Size(104, 32);
            this.rootLabel.TabIndex = 2;
            this.rootLabel.Text = "Nazwa użytkownika";
            this.rootLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rootTextBox
            // 
            this.rootTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rootTextBox.Location = new System.Drawing.Point(339, 15);
            this.rootTextBox.Name = "rootTextBox";
            this.rootTextBox.Size = new System.Drawing.Size(101, 20);
            this.rootTextBox.TabIndex = 3;
            this.rootTextBox.Text = "root";
            // 
            // hasloLabel
            // 
            this.hasloLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hasloLabel.ForeColor = System.Drawing.Color.Black;
            this.hasloLabel.Location = new System.Drawing.Point(229, 38);
            this.hasloLabel.Name = "hasloLabel";
            this.hasloLabel.Size = new System.Drawing.Size(102, 23);
            this.hasloLabel.TabIndex = 2;
            this.hasloLabel.Text = "Hasło";
            this.hasloLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hasloTextBox
            // 
            this.hasloTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hasloTextBox.Location = new System.Drawing.Point(339, 38);
            this.hasloTextBox.Name = "hasloTextBox";
            this.hasloTextBox.PasswordChar = '*';
            this.hasloTextBox.Size = new System.Drawing.Size(101, 20);
            this.hasloTextBox.TabIndex = 3;
            this.hasloTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(242)))), ((int)(((byte)(203)))));
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateDataBaseTSButton,
            this.destructionTSButton,
            this.creationTSButton,
            this.indexTSButton,
            this.correctionTSButton,
            this.zmienStatTSButton,
            this.sprawdzStatTSButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(478, 25);
            this.toolStrip.TabIndex = 21;
            this.toolStrip.Text = "toolStrip1";
            // 
            // updateDataBaseTSButton
            // 
            this.updateDataBaseTSButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.updateDataBaseTSButton.Image = ((System.Drawing.Image)(resources.GetObject("updateDataBaseTSButton.Image")));
            this.updateDataBaseTSButton.ImageTransparentColor = System.Drawing.Color.LightGreen;
            this.updateDataBaseTSButton.Name = "updateDataBaseTSButton";
            this.updateDataBaseTSButton.Size = new System.Drawing.Size(107, 22);
            this.updateDataBaseTSButton.Text = "Aktualizuj do  ";
            this.updateDataBaseTSButton.ToolTipText = "Aktualizuj do  ";
            this.updateDataBaseTSButton.Click += UpdateDataBaseButton_Click;
            // 
            // destructionTSButton
            // 
            this.destructionTSButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.destructionTSButton.Image = ((System.Drawing.Image)(resources.GetObject("destructionTSButton.Image")));
            this.destructionTSButton.ImageTransparentColor = System.Drawing.Color.LightGreen;
            this.destructionTSButton.Name = "destructionTSButton";
            this.destructionTSButton.Size = new System.Drawing.Size(55, 22);
            this.destructionTSButton.Text = "Usuń";
            this.destructionTSButton.Click += DestructionButton_Click;
            // 
            // creationTSButton
            // 
            this.creationTSButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.creationTSButton.Image = ((System.Drawing.Image)(resources.GetObject("creationTSButton.Image")));
            this.creationTSButton.ImageTransparentColor = System.Drawing.Color.LightGreen;
            this.creationTSButton.Name = "creationTSButton";
            this.creationTSButton.Size = new System.Drawing.Size(67, 22);
            this.creationTSButton.Text = "Utwórz";
            this.creationTSButton.Click += CreationButton_Click;
            // 
            // indexTSButton
            // 
            this.indexTSButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.indexTSButton.Image = ((System.Drawing.Image)(resources.GetObject("indexTSButton.Image")));
            this.indexTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.indexTSButton.Name = "indexTSButton";
            this.indexTSButton.Size = new System.Drawing.Size(100, 22);
            this.indexTSButton.Text = "Indexowanie";
            this.indexTSButton.Click += IndexButton_Click;
            // 
            // correctionTSButton
            // 
            this.correctionTSButton.Image = ((System.Drawing.Image)(resources.GetObject("correctionTSButton.Image")));
            this.correctionTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.correctionTSButton.Name = "correctionTSButton";
            this.correctionTSButton.Size = new System.Drawing.Size(64, 22);
            this.correctionTSButton.Text = "Napraw";
            this.correctionTSButton.ToolTipText = "Naprawa bazy danych";
            this.correctionTSButton.Click += CorrectionButton_Click;
            // 
            // zmienStatTSButton
            // 
            this.zmienStatTSButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zmienStatTSButton.Image = ((System.Drawing.Image)(resources.GetObject("zmienStatTSButton.Image")));
            this.zmienStatTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmienStatTSButton.Name = "zmienStatTSButton";
            this.zmienStatTSButton.Size = new System.Drawing.Size(128, 17);
            this.zmienStatTSButton.Text = "Zaznacz pow. wypisy ...";
            this.zmienStatTSButton.Click += zmienStatTSButton_Click;
            // 
            // sprawdzStatTSButton
            // 
            this.sprawdzStatTSButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sprawdzStatTSButton.Image = ((System.Drawing.Image)(resources.GetObject("sprawdzStatTSButton.Image")));
            this.sprawdzStatTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sprawdzStatTSButton.Name = "sprawdzStatTSButton";
            this.sprawdzStatTSButton.Size = new System.Drawing.Size(151, 17);
            this.sprawdzStatTSButton.Text = "Sprawdz statystyke MsNot24";
            this.sprawdzStatTSButton.Click += sprawdzStatTSButton_Click;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.IPLabel);
            this.groupBox1.Controls.Add(this.hasloTextBox);
            this.groupBox1.Controls.Add(this.hasloLabel);
            this.groupBox1.Controls.Add(this.rootTextBox);
            this.groupBox1.Controls.Add(this.rootLabel);
            this.groupBox1.Controls.Add(this.bazaDanychTextBox);
            this.groupBox1.Controls.Add(this.bazaDanychLabel);
            this.groupBox1.Controls.Add(this.ipTextBox);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.ForeColor = System.Drawing.Color.OrangeRed;
            this.groupBox1.Location = new System.Drawing.Point(3, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(472, 65);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane serwera bazy danych";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.osoba);
            this.groupBox2.Controls.Add(this.OsobaWykonujacaLabel);
            this.groupBox2.Controls.Add(this.OpisOperacjiLabel);
            this.groupBox2.Controls.Add(this.opis);
            this.groupBox2.Controls.Add(this.logs);
            this.groupBox2.Controls.Add(this.LogiLabel);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.ForeColor = System.Drawing.Color.OrangeRed;
            this.groupBox2.Location = new System.Drawing.Point(3, 114);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(472, 218);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dane wykonywanych czynności";
            // 
            // OperationsView
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(203)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.AktualnaWersjaBazyDanychLabel);
            this.Controls.Add(this.toolStrip);
            this.Name = "OperationsView";
            this.Size = new System.Drawing.Size(478, 335);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }

}
