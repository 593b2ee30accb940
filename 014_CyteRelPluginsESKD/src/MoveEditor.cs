/*
 * Interactive editor that shows a move-image status prompt and draws its cursor as a 6 by 6 pixel
 * square centred on the pointer. It ends with result 1 on a right click or on Escape (character
 * 27), and passes other keys to the base editor.
 */
namespace CyteRel.Plugins.ESKD
{
	using CyteRel.bCAD4;
	
    public class MoveEditor : Editor
    {	
        public MoveEditor(bCAD apiEditor) : base(apiEditor)
        {
        }
        
		public override void onInit() 
		{
			setStatusString(Specification.SpecificationResource.ID_MOVE_IMAGE);
		}
		
        public override void onRButtonDw(int nFlags, double[] world) 
		{ 
			onExit(1); 
		} 
		
        public override void drawCursor(int x, int y) 
		{
			drawLine(x-3,y+3,x+3,y+3); 
			drawLine(x+3,y+3,x+3,y-3);
			drawLine(x+3,y-3,x-3,y-3); 
			drawLine(x-3,y-3,x-3,y+3); 
		}
		
        public override void onChar( char nChar) 
		{
			if (nChar == 27){
				onExit(1);
				return;
			}
                
			base.onChar(nChar);
		}
        
		public virtual void onExit(int res)
		{
			exit(res);
		}
    }
}
