/*
 * Base for objects that release what they hold through Dispose(bool); Close is Dispose.
 */
using System;

namespace ZalleVia.Xls.Common
{
	/// <exclude/>
	public class DisposabledObject : IDisposable
	{
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool Disposing)
		{
		}

		public void Close()
		{
			Dispose();
		}
	}
}
