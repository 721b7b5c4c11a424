// Stand-in for the third-party data grid library, which no package registry serves: only the
// members that testGridTypes uses, each doing its plain work.
using System;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Windows
{
	public static class Utilities
	{
		/// <summary>
		/// Walks up the visual tree from element to the first one of the given type, null when there
		/// is none; includeElement says whether element itself may be the answer.
		/// </summary>
		public static DependencyObject GetAncestorFromType(DependencyObject element, Type type, bool includeElement)
		{
			DependencyObject current = includeElement ? element : VisualTreeHelper.GetParent(element);
			while (current != null && !type.IsInstanceOfType(current))
				current = VisualTreeHelper.GetParent(current);
			return current;
		}
	}
}
