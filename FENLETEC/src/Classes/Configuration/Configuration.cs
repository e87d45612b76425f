using System;
using System.IO;

namespace FENLETEC.Classes.Configuration
{
	/// <summary>
	/// Miejsce plików konfiguracyjnych.
	/// </summary>
	public sealed class EdytorConfiguration
	{
		private EdytorConfiguration(){}

		/// <summary>
		/// Katalog programu, w którym leżą pliki konfiguracyjne.
		/// </summary>
		public static string SavePath
		{
			get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar); }
		}
	}

	/// <summary>
	/// Ustawienia połączenia z pliku repertorium.ini.
	/// </summary>
	public sealed class RepertoriumConfiguration
	{
		private static string baza = "fenletec";

		private RepertoriumConfiguration(){}

		/// <summary>
		/// Adres serwera, wspólny dla całego programu.
		/// </summary>
		public static string IP
		{
			get { return IpAddress.Ip; }
			set { IpAddress.Ip = value; }
		}

		public static string Baza
		{
			get { return baza; }
			set { baza = value; }
		}

		/// <summary>
		/// Czyta linie klucz=wartość; brane są klucze IP i Baza.
		/// </summary>
		public static void Load()
		{
			foreach (string line in File.ReadAllLines(EdytorConfiguration.SavePath + "\\repertorium.ini"))
			{
				int i = line.IndexOf('=');
				if (i < 0)
					continue;
				string key = line.Substring(0, i).Trim();
				if (key == "IP")
					IP = line.Substring(i + 1).Trim();
				else if (key == "Baza")
					Baza = line.Substring(i + 1).Trim();
			}
		}
	}
}
