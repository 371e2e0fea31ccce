using System;
using System.Collections;
using System.Windows.Forms;

namespace PodLift
{
	/// <summary>
	/// Implements an IComparer to sort ListViewItems into numerical or alphabetical order
	/// </summary>
	internal class trackListViewItemComparer : IComparer
	{
		
		private int column;
		private bool sortNumerical;
		// pre: col is index to column in listview to sort
		//      snum specifies whether sort is numerical (true) or alphabetical (false)
		public trackListViewItemComparer()
		{
			column = 0;
			sortNumerical = true;
		}
		/// <summary>
		/// col must be a valid subitem index for every item compared.
		/// </summary>
		public trackListViewItemComparer(int col, bool snum)
		{
			column = col;
			sortNumerical = snum;
		}

		public int Compare(object x, object y) 
		{
			// Compares the cell values; throws if the item has fewer subitems than column.
			string xval = ((ListViewItem)x).SubItems[column].Text;
			string yval = ((ListViewItem)y).SubItems[column].Text;
			if (sortNumerical)
			{
				// pad the given numbers so that numbers sort numerically correct
				int length = yval.Length;
				if ( xval.Length > yval.Length)
					length = xval.Length;
				
				// Left-padding with zeros to equal length makes ordinal string order match numeric
				// order, e.g. "9" vs "10" becomes "09" vs "10".
				xval = xval.PadLeft(length,'0');
				yval = yval.PadLeft(length,'0');
			}

			return String.Compare(xval, yval);
		}
	}
}
