using System;
using System.Windows.Forms;
using drarebex.sys;

namespace drarebex.util
{
	
	public class LockBD
	{
		private bool lockedBD = false;
		private System.String lockFileName = System.String.Empty;
		private System.String fullFileName = System.String.Empty;
		private System.String lockUserName = System.String.Empty;
		
		
		public LockBD(System.String lock_fn)
		{
			lockFileName = lock_fn;
			lockUserName = getLockUserString();
			fullFileName = baseDir.getExistsBankFile(lockFileName);
		}
		
		/// <summary>
		/// Owner string written into and compared with lock files, e.g. \\HOST\USER.
		/// </summary>
		public static System.String getLockUserString()
		{
			System.String ret = @"\\"+SystemInformation.ComputerName;
			ret = ret+@"\"+SystemInformation.UserName;
			return ret;
		}
		
		
		/// <summary>
		/// Returns true at once if this instance already holds the lock. A file owned by the same
		/// user is deleted and rewritten, so that user can take the lock again.
		/// </summary>
		public virtual bool lockBD()
		{
			if (!lockedBD)
				if (canLock())
				{
					if (System.IO.File.Exists(fullFileName))
						System.IO.File.Delete(fullFileName);
					
					try
					{
						SupportClass.File lockFile = SupportClass.File.Create(fullFileName);
						lockFile.writeStringCharsAnsi(lockUserName);
						lockFile.Close();
						
						lockedBD = true;
					}
					catch (System.IO.IOException e)
					{
						baseDir.traceErrorMessage(drarebexStrings.MsgLockDB_Write, e);
						lockedBD = false;
					}
				}
			return lockedBD;
		}
		
		
		/// <summary>
		/// Deletes the file only when this instance created it, so another owner's lock file is
		/// left alone.
		/// </summary>
		public virtual void  unlockBD()
		{
			if (lockedBD)
			{
				System.IO.File.Delete(fullFileName);
				lockedBD = false;
			}
		}
		
		
		public virtual bool canWrite()
		{
			return lockedBD;
		}
		
		
		public virtual bool canLock()
		{
			return canLockFile(fullFileName);
		}
		
		
		public static bool canLock(System.String keyFileName)
		{
			System.String fullFN = baseDir.getExistsBankFile(keyFileName);
			return canLockFile(fullFN);
		}
		
		
		/// <summary>
		/// A directory at the lock path is deleted recursively so the file can be created. The lock
		/// counts as free when no file exists, when the file is empty, or when it names the current
		/// user.
		/// </summary>
		private static bool canLockFile(System.String fn)
		{
			if (System.String.IsNullOrEmpty(fn))
				return false;
			
			bool ret = true;
			
			if (System.IO.Directory.Exists(fn))
				System.IO.Directory.Delete(fn, true);
			if (System.IO.File.Exists(fn))
			{
				System.String curOwner = whoLock(fn);
				System.String curUser = getLockUserString();
				if (!curOwner.Equals(System.String.Empty) && !curOwner.Equals(curUser))
					ret = false;
			}
			return ret;
		}
		
		
		public virtual System.String whoLock()
		{
			return whoLock(fullFileName);
		}
		
		private static System.String whoLock(System.String fn)
		{
			System.String ret = System.String.Empty;
			
			SupportClass.File lockFile = SupportClass.File.OpenRead(fn);
			long len = lockFile.Length;
			ret = lockFile.ReadStringCharsAnsi((int) len);
			lockFile.Close();
			
			return ret;
		}
	}
}
