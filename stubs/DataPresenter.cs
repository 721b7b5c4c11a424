// Stand-in for the third-party data grid library, which no package registry serves: only the
// members that testGridTypes uses, each doing its plain work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DataPresenter
{
	/// <summary>
	/// Shows its DataSource as a row per item and a column per public property of the items' type.
	/// </summary>
	public class XamDataGrid : ContentControl
	{
		private IEnumerable dataSource;

		public IEnumerable DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				FieldLayouts.Clear();
				ActiveCell = null;
				UniformGrid rows = new UniformGrid();
				Content = rows;
				object[] items = value == null ? new object[0] : value.Cast<object>().ToArray();
				if (items.Length == 0) return;
				FieldLayout layout = new FieldLayout(items[0].GetType());
				FieldLayouts.Add(layout);
				rows.Columns = layout.Fields.Count;
				foreach (object item in items)
					foreach (Field field in layout.Fields)
						rows.Children.Add(new CellValuePresenter(this, new Cell(item, field)));
			}
		}

		public List<FieldLayout> FieldLayouts { get; } = new List<FieldLayout>();

		public Cell ActiveCell { get; internal set; }

#pragma warning disable 67 // the stand-in has no cell editing, so nothing raises it
		public event EventHandler<EditModeEndingEventArgs> EditModeEnding;
#pragma warning restore 67

		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			// A click in the grid gives it the keyboard focus, so that its key events follow.
			Focus();
			base.OnMouseDown(e);
		}
	}

	public class FieldLayout
	{
		internal FieldLayout(Type itemType)
		{
			Fields = itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Select(p => new Field(p)).ToList();
		}

		public List<Field> Fields { get; private set; }
	}

	public class Field
	{
		internal Field(PropertyInfo property)
		{
			Property = property;
		}

		internal PropertyInfo Property { get; private set; }

		public bool IsSelected { get; set; }
	}

	/// <summary>One item's value under one field.</summary>
	public class Cell
	{
		internal Cell(object dataItem, Field field)
		{
			Value = field.Property.GetValue(dataItem);
		}

		internal object Value { get; private set; }

		internal CellValuePresenter Presenter { get; set; }
	}

	/// <summary>The element that shows one cell, through its editor.</summary>
	public class CellValuePresenter : Border
	{
		private readonly XamDataGrid grid;
		private readonly Cell cell;

		internal CellValuePresenter(XamDataGrid grid, Cell cell)
		{
			this.grid = grid;
			this.cell = cell;
			cell.Presenter = this;
			Editor = new ValueEditor(cell.Value);
			Child = Editor;
			// A background lets the whole cell, not only its text, take clicks.
			Background = Brushes.Transparent;
		}

		public static CellValuePresenter FromCell(Cell cell)
		{
			return cell == null ? null : cell.Presenter;
		}

		public ValueEditor Editor { get; private set; }

		public bool IsActive
		{
			get { return grid.ActiveCell == cell; }
			set
			{
				if (value) grid.ActiveCell = cell;
				else if (IsActive) grid.ActiveCell = null;
			}
		}
	}
}

namespace Infragistics.Windows.DataPresenter.Events
{
	public class EditModeEndingEventArgs : EventArgs
	{
	}
}
