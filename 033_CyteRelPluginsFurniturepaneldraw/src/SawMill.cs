/*
 * Packs rectangular TableItems onto a board of _boardWidth by _boardHeight held by _canvas, trying
 * candidate corners at 0 and at each placed item's right or bottom edge plus _gap, and placing
 * each item at the first spot whose rectangle crossrect reports crossing no placed item.
 * AddDetails filters items into _details, CreateLayout places them in list order, and
 * horizontalPrior picks whether rows or columns are scanned first. _canvas and the board size must
 * be set before CreateLayout.
 */
using System.Collections.Generic;

using CyteRel.Geometry;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	class SawMill
	{
		public int _gap;
		public int _boardWidth;
		public int _boardHeight;
		public List<TableItem> _details;
		public TableCanvas _canvas;
		
		public bool horizontalPrior = true;

		public SawMill ()
		{
			_details = new List<TableItem>();
		}

		#region combine details
		/// <summary>
		/// Keeps only items of non-zero size that fit the board; returns true if at least one was
		/// kept.
		/// </summary>
		public bool AddDetails(List<TableItem> items)
		{
			bool retVal = false;
			
			for(int i=0; i<items.Count; i++)
			{
				TableItem item = items[i];
				
				if(item.Width != 0 && item.Height != 0 &&
				   item.Width <= _boardWidth &&
				   item.Height <= _boardHeight)
				{
					_details.Add(item);
					
					retVal = true;
				}
			}

			return retVal;
		}


		/// <summary>
		/// Returns true if any item was placed; items that find no spot stay unplaced.
		/// </summary>
		public bool CreateLayout()
		{
			bool retVal = false;
			
			for(int i=0; i<_details.Count; i++)
			{
				TableItem item = _details[i];
				
				retVal |= TryPut(item);
			}
			
			return retVal;
		}	

		bool TryPut(TableItem item)
		{
			if(item == null ||
			   _boardWidth < item.Width ||
			   _boardHeight < item.Height)
			{
				return false;
			}

			if(horizontalPrior)
				return TestHorsVert(item);
			
			return TestVertHors(item);
		}

		/// <summary>
		/// Returns the furthest right edge plus _gap, or 0 on an empty canvas, e.g. one item at x 0
		/// of width 100 with gap 5 gives 105; MaxY, NextX and NextY use the same edge-plus-gap
		/// values.
		/// </summary>
		int MaxX()
		{
			int retVal = 0, test;

			for(int i=0; i<_canvas.ItemCount; i++)
			{
				TableItem item = _canvas.Item(i);

				test = item.x + item.Width + _gap;
				
				if(retVal < test)  {  retVal = test;  }
			}
			
			return retVal;
		}

		int MaxY()
		{
			int retVal = 0, test;
			
			for(int i=0; i<_canvas.ItemCount; i++)
			{
				TableItem item = _canvas.Item(i);
				
				test = item.y + item.Height + _gap;
				
				if(retVal < test)  {  retVal = test;  }
			}
			
			return retVal;
		}

		bool TestCross(ClipRect itemRect)
		{
			for(int i=0; i<_canvas.ItemCount; i++)
			{
				TableItem item = _canvas.Item(i);
				
				ClipRect testRect = new ClipRect(item.x, item.y, item.Width, item.Height);
				
				if(testRect.crossrect(itemRect)) {  return true;  }
			}

			return false;
		}

		/// <summary>
		/// Smallest edge-plus-gap strictly beyond x, capped at max, so the scan jumps straight to
		/// the next candidate column.
		/// </summary>
		int NextX(int x, int max)
		{
			int retVal = max, test;
			
			for(int i=0; i<_canvas.ItemCount; i++)
			{
				TableItem item = _canvas.Item(i);
				
				test = item.x + item.Width + _gap;
				
				if(test > x && test < retVal)
				{
					retVal = test;
				}
			}

			return retVal;
		}
		
		int NextY(int y, int max)
		{
			int retVal = max, test;
			
			for(int i=0; i<_canvas.ItemCount; i++)
			{
				TableItem item = _canvas.Item(i);
				
				test = item.y + item.Height + _gap;
				
				if(test > y && test < retVal)
				{
					retVal = test;
				}
			}
			
			return retVal;
		}

		bool TestVertHors(TableItem item)
		{
			if(item == null) {  return false;  }
			
			int mX = MaxX();
			int mY = MaxY();
			
			int x = item.x >= 0 ? item.x : 0;
			int y = item.y >= 0 ? item.y : 0;
			
			while(x <= mX)
			{
				y = 0;
				while(y <= mY)
				{
					ClipRect testRect =
						new ClipRect(x, y, item.Width, item.Height);
					
					if(!TestCross(testRect))
					{
						item.x = x;
						item.y = y;
						
						// Y is stored negated in the base point, so later layout rows go downward
						// in the drawing.
						item.setBase(new double[]{x, -y, 0});
						
						item.used = true;
						
						_canvas.addItem(item);

						return true;
					}
					
					if(y >= mY)  {  break;  }
					
					y = NextY(y, mY);
					
					if(y + item.Height > _boardHeight)  {  break;  }
				}

				if(x >= mX)  {  break;  }
				
				x = NextX(x, mX);
				
				if(x + item.Width > _boardWidth)  {  break;  }
			}

			return false;
		}

		/// <summary>
		/// Scans rows of y outermost and x from 0 within each row; on an empty canvas both maxima
		/// are 0 and the item lands at (0,0). A row or column is abandoned once the item would run
		/// past the board edge.
		/// </summary>
		bool TestHorsVert(TableItem item)
		{
			int mX = MaxX();
			int mY = MaxY();
			
			int x = item.x >= 0 ? item.x : 0;
			int y = item.y >= 0 ? item.y : 0;

			while(y <= mY)
			{
				x = 0;
				while(x <= mX)
				{
					ClipRect testRect =
						new ClipRect(x, y,
						             item.Width, item.Height);

					if(!TestCross(testRect))
					{
						item.x = x;
						item.y = y;
						
						item.setBase(new double[]{x, -y, 0});
						
						item.used = true;
						
						_canvas.addItem(item);

						return true;
					}

					if(x == mX)  {  break;  }
					
					x = NextX(x, mX);
					
					if(x + item.Width > _boardWidth)  {  break;  }
				}

				if(y == mY)  {  break;  }
				
				y = NextY(y, mY);

				if(y + item.Height > _boardHeight)  {  break;  }
			}

			return false;
		}
		#endregion
	}
}
