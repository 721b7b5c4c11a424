/*
 * A WPF application starts from Window1.xaml, whose window fills an Infragistics XamDataGrid with
 * fifteen generated rows of int, double, decimal and DateTime values. The window attaches four
 * keyboard handlers to the grid, and each one shows the same message for Alt+R or Alt+C, so a
 * single keystroke can raise it at the preview and bubbling stages of both key down and key up.
 * Other handlers select every field of the first field layout, give the active cell's editor the
 * bg-BG culture, or activate the cell under a right-click.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Diagnostics;
using System.Data.OleDb;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;

using System.Windows.Automation;

using System.Globalization;
using Infragistics.Windows;
namespace testGridTypes
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>

	public partial class App : Application
	{
		[System.Diagnostics.DebuggerNonUserCode()]
		public void InitializeComponent() {
			this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.STAThread()]
		public static void Main() {
			App app = new App();
			// StartupUri has to be set before Run, because Run opens the startup window from it.
			app.InitializeComponent();
			app.Run();
		}
	}

	public partial class Window1 : Window
	{
		public static ObservableCollection<Types> Gen()
		{
			ObservableCollection<Types> rows = new ObservableCollection<Types>();
			for (int i = 0; i < 15; i++)
			{
				// Each index goes through its string form, so i = 3 gives 3.0 and 3m, and every
				// row gets the same default DateTime.
				rows.Add(new Types(i, double.Parse(i.ToString()), decimal.Parse(i.ToString()), new DateTime()));
			}
			return rows;
		}
		public class Types
		{
			private int intValue;
			private double doubleValue;
			private decimal decimalValue;
			private DateTime dateValue;
			public int nInt { get { return intValue; } set { intValue = value; } }
			public double nDouble { get { return doubleValue; } set { doubleValue = value; } }
			public decimal nDec { get { return decimalValue; } set { decimalValue = value; } }
			public DateTime nDate { get { return dateValue; } set { dateValue = value; } }
			public Types(int i, double dbl, decimal dec, DateTime date)
			{
				this.nInt = i; this.nDec = dec; this.nDate = date; this.nDouble = dbl;
			}
		}
		private ObservableCollection<Types> obs = new ObservableCollection<Types>();
		public Window1()
		{
			InitializeComponent();
			obs = Gen();
			// The grid binds to the observable collection, so rows added to or removed from obs
			// later appear in the grid.
			xamDataGrid1.DataSource = obs;
			xamDataGrid1.PreviewKeyDown += new KeyEventHandler(xamDataGrid1_PreviewKeyDown);
			xamDataGrid1.KeyDown += new KeyEventHandler(xamDataGrid1_KeyDown);
			xamDataGrid1.PreviewKeyUp += new KeyEventHandler(xamDataGrid1_PreviewKeyUp);
			xamDataGrid1.KeyUp += new KeyEventHandler(xamDataGrid1_KeyUp);
		}

		private void xamDataGrid1_KeyUp(object sender, KeyEventArgs e)
		{
			// The equality test needs Alt alone, so Alt+Shift+R does not match.
			if ((e.Key == Key.R || e.Key == Key.C) && (Keyboard.Modifiers == ModifierKeys.Alt)) MessageBox.Show("Got it");
		}

		private void xamDataGrid1_PreviewKeyUp(object sender, KeyEventArgs e)
		{
			if ((e.Key == Key.R || e.Key == Key.C) && (Keyboard.Modifiers == ModifierKeys.Alt)) MessageBox.Show("Got it");
		}

		private void xamDataGrid1_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.Key == Key.R || e.Key == Key.C) && (Keyboard.Modifiers == ModifierKeys.Alt)) MessageBox.Show("Got it");
		}

		private void xamDataGrid1_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if ((e.Key == Key.R || e.Key == Key.C) && (Keyboard.Modifiers == ModifierKeys.Alt)) MessageBox.Show("Got it");
		}

		private void xamDataGrid1_EditModeEnding(object sender, EditModeEndingEventArgs e)
		{
		}

		private void button1_Click(object sender, RoutedEventArgs e)
		{
			// Index 0 assumes the grid has built at least one field layout from its data.
			foreach (Field fld in xamDataGrid1.FieldLayouts[0].Fields)
			{
				fld.IsSelected = true;
			}
		}

		private void button2_Click(object sender, RoutedEventArgs e)
		{
			CellValuePresenter cvp = CellValuePresenter.FromCell(xamDataGrid1.ActiveCell);
			// This returns early and changes nothing when the active cell has no presenter.
			if (null == cvp) return;
			// Only this cell's editor gets the Bulgarian culture, which changes how it formats and
			// parses values.
			cvp.Editor.FormatProvider = new CultureInfo("bg-BG");
		}

		private void xamDataGrid1_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			DependencyObject source = e.OriginalSource as DependencyObject;
			if (null == source) return;
			// This walks up from the clicked element to the nearest cell presenter, so
			// right-clicks outside a cell return early.
			CellValuePresenter cvp = Utilities.GetAncestorFromType(source, typeof(CellValuePresenter), true) as CellValuePresenter;
			if (null == cvp) return;
			cvp.IsActive = true;
		}
	}
}
