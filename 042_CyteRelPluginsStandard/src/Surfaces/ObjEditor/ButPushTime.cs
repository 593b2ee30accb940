/*
 * Keeps a check box together with the local time it was wrapped, in milliseconds, for a history of
 * pushed buttons.
 */
using System;
using System.Windows.Forms;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
	public class ButPushTime
	{
		CheckBox _but;
		long _timePush;
		
		public ButPushTime(CheckBox but)
		{
			_but = but;
			_timePush = (System.DateTime.Now.Ticks - 621355968000000000) / 10000;
		}
		
		public virtual long getTime()
		{
			return _timePush;
		}
		public virtual CheckBox getButton()
		{
			return _but;
		}

	}
}
