using System.Drawing;
using System.Windows.Forms;

namespace FENLETEC.Classes.Themes
{
	/// <summary>
	/// Wygląd okien narzędzia.
	/// </summary>
	public sealed class Theme
	{
		private Theme(){}

		/// <summary>
		/// Nadaje kontrolce kolor tła narzędzia.
		/// </summary>
		public static void SetControlTheme(Control control)
		{
			control.BackColor = Color.FromArgb(236, 242, 203);
		}
	}
}
