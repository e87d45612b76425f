/*
 * A fixed dialog that rewrites the Rodzaje of the items ListaCzynnosciRepertorium.CreatePowWyp
 * returns for the range in the two date pickers. Load fills the combo boxes: notaries come from
 * uslugodawca, and every Rodzaj from ListaDostepnychRodzajow goes into the old and new lists after
 * their fixed entries. Pokaż only lists the matching items in the log box. Zmień, for each item,
 * drops its numbered Rodzaje, optionally adds the one picked in newStatCB, saves the result and
 * logs a line. Both buttons re-query the range, so only the log text persists between clicks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using FENLETEC.Classes.DataBase;
using FENLETEC.Classes.BasicData;


namespace FENLETEC.Tool.Views
{
	public class ZmienStatystykeForm : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox logiTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker odDTP;
		private System.Windows.Forms.DateTimePicker doDTP;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox notariuszCB;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox oldStatCB;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox newStatCB;
		private System.Windows.Forms.Button zmienBT;
		private System.Windows.Forms.Button pokazBT;
		private System.Windows.Forms.Button koniecBT;
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.logiTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.odDTP = new System.Windows.Forms.DateTimePicker();
			this.doDTP = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.notariuszCB = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.oldStatCB = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.newStatCB = new System.Windows.Forms.ComboBox();
			this.zmienBT = new System.Windows.Forms.Button();
			this.pokazBT = new System.Windows.Forms.Button();
			this.koniecBT = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			//
			// logiTextBox
			//
			this.logiTextBox.Location = new System.Drawing.Point(4, 93);
			this.logiTextBox.Multiline = true;
			this.logiTextBox.Name = "logiTextBox";
			this.logiTextBox.Size = new System.Drawing.Size(686, 373);
			this.logiTextBox.TabIndex = 0;
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(1, 77);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(27, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Logi";
			//
			// odDTP
			//
			this.odDTP.Location = new System.Drawing.Point(33, 11);
			this.odDTP.Name = "odDTP";
			this.odDTP.Size = new System.Drawing.Size(130, 20);
			this.odDTP.TabIndex = 5;
			//
			// doDTP
			//
			this.doDTP.Location = new System.Drawing.Point(33, 34);
			this.doDTP.Name = "doDTP";
			this.doDTP.Size = new System.Drawing.Size(130, 20);
			this.doDTP.TabIndex = 6;
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(19, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "od";
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 38);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(19, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "do";
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.odDTP);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.doDTP);
			this.groupBox1.Location = new System.Drawing.Point(4, -4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(168, 57);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			//
			// notariuszCB
			//
			this.notariuszCB.Enabled = false;
			this.notariuszCB.FormattingEnabled = true;
			this.notariuszCB.Location = new System.Drawing.Point(184, 2);
			this.notariuszCB.Name = "notariuszCB";
			this.notariuszCB.Size = new System.Drawing.Size(506, 21);
			this.notariuszCB.TabIndex = 10;
			//
			// groupBox2
			//
			this.groupBox2.Controls.Add(this.oldStatCB);
			this.groupBox2.Location = new System.Drawing.Point(178, 21);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(512, 35);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Stara statystyka";
			//
			// oldStatCB
			//
			this.oldStatCB.FormattingEnabled = true;
			this.oldStatCB.Location = new System.Drawing.Point(6, 11);
			this.oldStatCB.Name = "oldStatCB";
			this.oldStatCB.Size = new System.Drawing.Size(500, 21);
			this.oldStatCB.TabIndex = 13;
			//
			// groupBox3
			//
			this.groupBox3.Controls.Add(this.newStatCB);
			this.groupBox3.Location = new System.Drawing.Point(178, 54);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(512, 36);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Nowa statystyka";
			//
			// newStatCB
			//
			this.newStatCB.FormattingEnabled = true;
			this.newStatCB.Location = new System.Drawing.Point(6, 12);
			this.newStatCB.Name = "newStatCB";
			this.newStatCB.Size = new System.Drawing.Size(500, 21);
			this.newStatCB.TabIndex = 14;
			//
			// zmienBT
			//
			this.zmienBT.Location = new System.Drawing.Point(20, 56);
			this.zmienBT.Name = "zmienBT";
			this.zmienBT.Size = new System.Drawing.Size(44, 20);
			this.zmienBT.TabIndex = 13;
			this.zmienBT.Text = "Zmień";
			this.zmienBT.UseVisualStyleBackColor = true;
			this.zmienBT.Click += new System.EventHandler(this.zmienBT_Click);
			//
			// pokazBT
			//
			this.pokazBT.Location = new System.Drawing.Point(66, 56);
			this.pokazBT.Name = "pokazBT";
			this.pokazBT.Size = new System.Drawing.Size(45, 20);
			this.pokazBT.TabIndex = 14;
			this.pokazBT.Text = "Pokaż";
			this.pokazBT.UseVisualStyleBackColor = true;
			this.pokazBT.Click += new System.EventHandler(this.pokazBT_Click);
			//
			// koniecBT
			//
			this.koniecBT.Location = new System.Drawing.Point(114, 56);
			this.koniecBT.Name = "koniecBT";
			this.koniecBT.Size = new System.Drawing.Size(48, 20);
			this.koniecBT.TabIndex = 15;
			this.koniecBT.Text = "Koniec";
			this.koniecBT.UseVisualStyleBackColor = true;
			this.koniecBT.Click += new System.EventHandler(this.koniecBT_Click);
			//
			// ZmienStatystykeForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(694, 468);
			this.Controls.Add(this.koniecBT);
			this.Controls.Add(this.pokazBT);
			this.Controls.Add(this.zmienBT);
			this.Controls.Add(this.notariuszCB);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.logiTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ZmienStatystykeForm";
			this.Text = "Zmiana statystyki";
			this.Load += new System.EventHandler(this.ZmienStatystykeForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		
		public ZmienStatystykeForm()
		{
			InitializeComponent();
		}
		
		
		private void ZmienStatystykeForm_Load(object sender, EventArgs e)
		{
			notariuszCB.Items.Clear();
			notariuszCB.Items.Add("Tylko bez notariusza");
			notariuszCB.Items.Add("Dla wszystkich notariuszy");
			notariuszCB.SelectedIndex = 1;
			
			DataSet dsNot = DataBaseEx.QueryDs("SELECT id_uslugodawcy, imie, nazwisko, nazwa FROM uslugodawca ORDER BY imie,nazwisko,nazwa");
			
			String imie = "";
			String nazw = "";
			String nazwa = "";
			String idNot = "";
			
			if( dsNot != null && dsNot.Tables.Count > 0 )
			{
				foreach( DataRow row in dsNot.Tables[0].Rows )
				{
					idNot = (row["id_uslugodawcy"]).ToString();
					
					// The result is discarded. The call throws FormatException or
					// OverflowException when an id is not a 32-bit integer, which ends the loop
					// and Load.
					Convert.ToInt32(idNot);
					
					imie = row["imie"].ToString();
					nazw = row["nazwisko"].ToString();
					nazwa = row["nazwa"].ToString();
					
					// No space separates nazwisko and nazwa: id 7 with imie A, nazwisko B and
					// nazwa C shows as "7 A BC".
					notariuszCB.Items.Add(idNot + " " + imie + " " + nazw + nazwa);
				}
			}
			
			oldStatCB.Items.Clear();
			oldStatCB.Items.Add("Bez statystyki");
			oldStatCB.Items.Add("Statystyka bez znaczenia");
			
			newStatCB.Items.Clear();
			newStatCB.Items.Add("Wyczyść statystyki");
			
			ListaDostepnychRodzajow listaRodzajow = ListaDostepnychRodzajow.Create();
			foreach( Rodzaj rodzaj in listaRodzajow )
			{
				oldStatCB.Items.Add(rodzaj);
				newStatCB.Items.Add(rodzaj);
			}
			
			oldStatCB.SelectedIndex = 1;
			// Index 54 is the 54th Rodzaj after the fixed entry, so Load throws
			// ArgumentOutOfRangeException if fewer than 54 are available.
			newStatCB.SelectedIndex = 54;
		}
		
		
		private void pokazBT_Click(object sender, EventArgs e)
		{
			ListaCzynnosciRepertorium items = ListaCzynnosciRepertorium.CreatePowWyp(odDTP.Value, doDTP.Value);
			for( int i = 0; i < items.Count; i++ )
			{
				// Appends without clearing, so repeated clicks accumulate; with 3 items the lines
				// read 1/3 to 3/3.
				logiTextBox.Text = logiTextBox.Text + (i + 1) + "/" + items.Count + " - " + items[i].Dane.NumerRepertorium + " " + items[i].Dane.Data.ToShortDateString() + " " + items[i].Dane.Tytul + "\r\n";
			}
		}
		
		private void zmienBT_Click(object sender, EventArgs e)
		{
			ListaCzynnosciRepertorium items = ListaCzynnosciRepertorium.CreatePowWyp(odDTP.Value, doDTP.Value);
			for( int i = 0; i < items.Count; i++ )
			{
				items[i].ComplementRodzaje();
				
				for( int j = 0; j < items[i].Rodzaje.Count; j++ )
				{
					// Decrementing j after RemoveAt re-checks the element that shifted into slot
					// j. For example, Numer values 0,3,5,0 leave 0,0.
					if( items[i].Rodzaje[j].Numer > 0 )
					{
						items[i].Rodzaje.RemoveAt(j);
						j--;
					}
				}
				
				// Index 0, the clear entry, keeps only the Rodzaje with Numer 0 or below.
				// Otherwise the same selected Rodzaj object is marked CzyNadrzedny and added to
				// every item.
				if( newStatCB.SelectedIndex > 0 )
				{
					Rodzaj rodzaj = (Rodzaj)newStatCB.SelectedItem;
					rodzaj.CzyNadrzedny = true;
					items[i].Rodzaje.Add(rodzaj);
				}
				
				// Saved per item, so an exception stops the loop after earlier items were already
				// passed to DataBaseEx.Query.
				DataBaseEx.Query(items[i].Rodzaje.Save(items[i].Dane.IdCzynnosci));
				
				// Unlike Pokaż, this logs IdCzynnosci rather than NumerRepertorium.
				logiTextBox.Text = logiTextBox.Text + (i + 1) + "/" + items.Count + " - " + items[i].Dane.IdCzynnosci + " " + items[i].Dane.Data.ToShortDateString() + " " + items[i].Dane.Tytul + "\r\n";
			}
		}
		
		private void koniecBT_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
