using drarebex.geom;
using fo;
using drarebex.util;
using CyteRel.bCAD4;
using PanelDrawing;
namespace CyteRel.Plugins.Furniture.paneldrawing
{
	/// <summary>
	/// Per-board drawing options shown to the user; starting values are read once from the panel
	/// when the item is built.
	/// </summary>
	public class DrawingPanelItem
	{
		
		private DrawingPanel m_panel;
		
		private int m_count;
		
		private bool m_selected;
		
		private bool m_create_drawing;
		
		private bool m_draw_main_view;
		
		private bool m_draw_back_view;
		
		private bool m_autoView;
		
		public DrawingPanelItem(DrawingPanel panel)
		{
			m_panel = panel;
			
			// Auto view starts on only for bent boards.
			m_autoView = m_panel is DrawingPanelBent;
			
			// Initiate values - instead of Getting at each for performance reasons.
			m_draw_main_view = m_panel.getNeedCreateFaceDrawing();
			m_draw_back_view = m_panel.getNeedCreateBackDrawing();
			
			// Board count is copied here, so later changes to it do not reach the panel.
			m_count = m_panel.Count;
			// Every item starts marked for drawing, whether or not it is selected.
			m_create_drawing = true; // all grids are defined as default with create drawing option.
		}
		
		/// <summary> Gets the drawing panel.  </summary>
		/// <returns> the drawing panel.
		/// </returns>
		public virtual DrawingPanel getDrawingPanel()
		{
			return m_panel;
		}

		/// <summary> flag indicates this item is selected.  </summary>
		public bool Selected
		{
			get
			{
				return m_selected;
			}
			
			set
			{
				this.m_selected = value;
			}
			
		}

		/// <summary> Gets or sets the flag indicates this board should be process. I.e., 
		/// create drawing for this item. The real value of the flag depends of 
		/// user select or not. If item is not be selected field is set to false.  </summary>
		public bool CreateDrawing
		{
			get
			{
				return m_create_drawing;
			}
			
			set
			{
				this.m_create_drawing = value;
			}
			
		}

        /// <summary> auto view mode for bend board </summary>
		public bool AutoView
        {
            get
            {
                return m_autoView;
            }
            
            set
            {
                this.m_autoView = value;
            }
        
        }
        
        /// <summary> the flag indicates to draw a main view of this board </summary>
        public bool DrawMainView
        {
            get
            {
                return m_draw_main_view;
            }
            
            set
            {
                this.m_draw_main_view = value;
            }
        
        }
        
        /// <summary> the flag indicates to draw a back view of this board </summary>
        public bool DrawBackView
        {
            get
            {
                return m_draw_back_view;
            }
            
            set
            {
                this.m_draw_back_view = value;
            }
        }
		
		/// <summary> Gets or sets the count of copies of each panel in the common tulip. </summary>
		public int BoardCount
		{
			get
			{
				return m_count;
			}
			
			set
			{
				this.m_count = value;
			}
			
		}

		/// <summary> Gets the board name.
		/// </summary>
		public string BoardName
		{
		    get
			{
				return m_panel.BoardName;
			}
		}

		/// <summary> Gets the board code.
		/// </summary>
		public string BoardCode
		{
		    get
			{
				return m_panel.BoardCode;
			}
		}

		/// <summary> Gets the name of the layer to create.
		/// </summary>
		public string LayerName
		{
		    get
			{
				return m_panel.LayerName;
			}
		}

		/// <summary> Gets the flag of new layer.
		/// </summary>
		/// <returns> the boolean flag.
		/// </returns>
		public virtual bool getLayerNew()
		{
			// Reads the panel field directly, so the value is not cached like the view flags.
			return m_panel.m_LayerNew;
		}
	}

}
