// Stand-in for the third-party data grid library, which no package registry serves: only the
// members that testGridTypes uses, each doing its plain work.
using System;
using System.Globalization;
using System.Windows.Controls;

namespace Infragistics.Windows.Editors
{
	/// <summary>
	/// Shows a cell's value as text, formatted with FormatProvider, or the current culture until one is set.
	/// </summary>
	public class ValueEditor : TextBlock
	{
		private readonly object value;
		private IFormatProvider formatProvider;

		internal ValueEditor(object value)
		{
			this.value = value;
			ShowValue();
		}

		public IFormatProvider FormatProvider
		{
			get { return formatProvider; }
			set
			{
				formatProvider = value;
				ShowValue();
			}
		}

		private void ShowValue()
		{
			Text = string.Format(formatProvider ?? CultureInfo.CurrentCulture, "{0}", value);
		}
	}
}
