using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENLETEC.Classes.Themes;

namespace FENLETEC.Tool.Views
{
    public sealed partial class HistoryView : UserControl
    {
        public HistoryView()
        {
            InitializeComponent();
            // Loads the history as soon as the control is built, after InitializeComponent has
            // created the list.
            UpdateHistoryList();
            // Applied last so the theme reaches every child control added above.
            Theme.SetControlTheme(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.informations = new ListView();
            this.DataOperacjiColumnHeader = new ColumnHeader();
            this.WersjaBazyDanychColumnHeader = new ColumnHeader();
            this.NazwaOperacjiColumnHeader = new ColumnHeader();
            this.DataWykonaniaOperacjiLabel = new Label();
            this.data = new Label();
            this.WersjaBazyDanychLabel = new Label();
            this.wersja = new Label();
            this.WykonanaOperacjaLabel = new Label();
            this.operacja = new Label();
            this.OsobaWykonujacaOperacjeLabel = new Label();
            this.osoba = new Label();
            this.OpisOperacjiLabel = new Label();
            this.opis = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // informations
            // 
            this.informations.Columns.AddRange(new ColumnHeader[] {
                this.DataOperacjiColumnHeader,
                this.WersjaBazyDanychColumnHeader,
                this.NazwaOperacjiColumnHeader});
            this.informations.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.informations.FullRowSelect = true;
            this.informations.GridLines = true;
            this.informations.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.informations.HideSelection = false;
            this.informations.Location = new Point(6, 17);
            this.informations.MultiSelect = false;
            this.informations.Name = "informations";
            this.informations.Size = new Size(439, 92);
            this.informations.TabIndex = 2;
            this.informations.UseCompatibleStateImageBehavior = false;
            this.informations.View = View.Details;
            this.informations.SelectedIndexChanged += new EventHandler(this.informations_SelectedIndexChanged);
            // 
            // DataOperacjiColumnHeader
            // 
            this.DataOperacjiColumnHeader.Text = "Data operacji";
            this.DataOperacjiColumnHeader.Width = 108;
            // 
            // WersjaBazyDanychColumnHeader
            // 
            this.WersjaBazyDanychColumnHeader.Text = "Wersja bazy danych";
            this.WersjaBazyDanychColumnHeader.TextAlign = HorizontalAlignment.Center;
            this.WersjaBazyDanychColumnHeader.Width = 125;
            // 
            // NazwaOperacjiColumnHeader
            // 
            this.NazwaOperacjiColumnHeader.Text = "Nazwa operacji";
            this.NazwaOperacjiColumnHeader.Width = 310;
            // 
            // DataWykonaniaOperacjiLabel
            // 
            this.DataWykonaniaOperacjiLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.DataWykonaniaOperacjiLabel.ForeColor = Color.Black;
            this.DataWykonaniaOperacjiLabel.Location = new Point(6, 20);
            this.DataWykonaniaOperacjiLabel.Name = "DataWykonaniaOperacjiLabel";
            this.DataWykonaniaOperacjiLabel.Size = new Size(128, 20);
            this.DataWykonaniaOperacjiLabel.TabIndex = 4;
            this.DataWykonaniaOperacjiLabel.Text = "Data wykonania operacji";
            this.DataWykonaniaOperacjiLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // data
            // 
            this.data.BackColor = Color.White;
            this.data.BorderStyle = BorderStyle.Fixed3D;
            this.data.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.data.ForeColor = SystemColors.ControlText;
            this.data.Location = new Point(130, 20);
            this.data.Name = "data";
            this.data.Size = new Size(122, 20);
            this.data.TabIndex = 5;
            this.data.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // WersjaBazyDanychLabel
            // 
            this.WersjaBazyDanychLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.WersjaBazyDanychLabel.ForeColor = Color.Black;
            this.WersjaBazyDanychLabel.Location = new Point(258, 20);
            this.WersjaBazyDanychLabel.Name = "WersjaBazyDanychLabel";
            this.WersjaBazyDanychLabel.Size = new Size(112, 20);
            this.WersjaBazyDanychLabel.TabIndex = 6;
            this.WersjaBazyDanychLabel.Text = "Wersja bazy danych";
            this.WersjaBazyDanychLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // wersja
            // 
            this.wersja.BackColor = Color.White;
            this.wersja.BorderStyle = BorderStyle.Fixed3D;
            this.wersja.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.wersja.ForeColor = SystemColors.ControlText;
            this.wersja.Location = new Point(361, 20);
            this.wersja.Name = "wersja";
            this.wersja.Size = new Size(87, 20);
            this.wersja.TabIndex = 7;
            this.wersja.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // WykonanaOperacjaLabel
            // 
            this.WykonanaOperacjaLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.WykonanaOperacjaLabel.ForeColor = Color.Black;
            this.WykonanaOperacjaLabel.Location = new Point(6, 55);
            this.WykonanaOperacjaLabel.Name = "WykonanaOperacjaLabel";
            this.WykonanaOperacjaLabel.Size = new Size(104, 20);
            this.WykonanaOperacjaLabel.TabIndex = 8;
            this.WykonanaOperacjaLabel.Text = "Wykonana operacja";
            this.WykonanaOperacjaLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // operacja
            // 
            this.operacja.BackColor = Color.White;
            this.operacja.BorderStyle = BorderStyle.Fixed3D;
            this.operacja.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.operacja.ForeColor = SystemColors.ControlText;
            this.operacja.Location = new Point(130, 55);
            this.operacja.Name = "operacja";
            this.operacja.Size = new Size(318, 20);
            this.operacja.TabIndex = 9;
            this.operacja.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // OsobaWykonujacaOperacjeLabel
            // 
            this.OsobaWykonujacaOperacjeLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.OsobaWykonujacaOperacjeLabel.ForeColor = Color.Black;
            this.OsobaWykonujacaOperacjeLabel.Location = new Point(6, 89);
            this.OsobaWykonujacaOperacjeLabel.Name = "OsobaWykonujacaOperacjeLabel";
            this.OsobaWykonujacaOperacjeLabel.Size = new Size(138, 26);
            this.OsobaWykonujacaOperacjeLabel.TabIndex = 10;
            this.OsobaWykonujacaOperacjeLabel.Text = "Osoba wykonująca operację";
            this.OsobaWykonujacaOperacjeLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // osoba
            // 
            this.osoba.BackColor = Color.White;
            this.osoba.BorderStyle = BorderStyle.Fixed3D;
            this.osoba.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.osoba.ForeColor = SystemColors.ControlText;
            this.osoba.Location = new Point(130, 89);
            this.osoba.Name = "osoba";
            this.osoba.Size = new Size(318, 20);
            this.osoba.TabIndex = 11;
            this.osoba.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // OpisOperacjiLabel
            // 
            this.OpisOperacjiLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.OpisOperacjiLabel.ForeColor = Color.Black;
            this.OpisOperacjiLabel.Location = new Point(6, 128);
            this.OpisOperacjiLabel.Name = "OpisOperacjiLabel";
            this.OpisOperacjiLabel.Size = new Size(72, 20);
            this.OpisOperacjiLabel.TabIndex = 12;
            this.OpisOperacjiLabel.Text = "Opis operacji";
            this.OpisOperacjiLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // opis
            // 
            this.opis.BackColor = Color.White;
            this.opis.BorderStyle = BorderStyle.Fixed3D;
            this.opis.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.opis.ForeColor = SystemColors.ControlText;
            this.opis.Location = new Point(130, 128);
            this.opis.Name = "opis";
            this.opis.Size = new Size(318, 43);
            this.opis.TabIndex = 13;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.informations);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.ForeColor = Color.OrangeRed;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(459, 114);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lista wykonanych operacji";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DataWykonaniaOperacjiLabel);
            this.groupBox2.Controls.Add(this.opis);
            this.groupBox2.Controls.Add(this.data);
            this.groupBox2.Controls.Add(this.OpisOperacjiLabel);
            this.groupBox2.Controls.Add(this.WersjaBazyDanychLabel);
            this.groupBox2.Controls.Add(this.osoba);
            this.groupBox2.Controls.Add(this.wersja);
            this.groupBox2.Controls.Add(this.OsobaWykonujacaOperacjeLabel);
            this.groupBox2.Controls.Add(this.WykonanaOperacjaLabel);
            this.groupBox2.Controls.Add(this.operacja);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.ForeColor = Color.OrangeRed;
            this.groupBox2.Location = new Point(3, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(459, 204);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Szczegóły zaznaczonej operacji";
            // 
            // HistoryView
            // 
            this.BackColor = Color.FromArgb(236, 242, 203);
            this.BackgroundImageLayout = ImageLayout.None;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "HistoryView";
            this.Size = new Size(465, 330);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
