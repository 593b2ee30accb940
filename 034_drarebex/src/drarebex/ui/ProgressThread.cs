/*
 * Shows a ProgressDlg on a separate thread and steps it until told to stop. Activate sets the
 * caption, clears the stop flag and starts the thread. Deactivate sets the flag so the loop in Run
 * exits.
 */
using drarebex.util;
namespace drarebex.ui
{
	public class ProgressThread:IThreadRunnable
	{
		/// <summary>
		/// Starts true, so Run exits its loop at once if the thread runs without Activate.
		/// </summary>
		private bool needDie = true;
		private ProgressDlg dlg;
		private SupportClass.ThreadClass thread;
		
		public ProgressThread()
		{
			dlg = new ProgressDlg("");
			thread = new SupportClass.ThreadClass(new System.Threading.ThreadStart(Run));
		}
		public virtual void  Run()
		{
			dlg.Show();
			dlg.Update();
			while (!needDie)
			{
				dlg.step();
				try
				{
					// 10000 * 50 ticks of 100 ns gives a 50 ms pause between steps.
					System.Threading.Thread.Sleep(new System.TimeSpan((System.Int64) 10000 * 50));
				}
				catch (System.Exception)
				{
				}
			}
			thread.Abort();
		}
		public virtual bool isCreated()
		{
			lock (this)
			{
				if (dlg == null)
					return false;
				return dlg.IsHandleCreated;
			}
		}
		public virtual void  Activate(System.String caption)
		{
			lock (this)
			{
				needDie = false;
				dlg.Text = caption;
				thread.Start();
			}
		}
		public virtual void  Deactivate()
		{
			lock (this)
			{
				needDie = true;
			}
		}
	}
}
