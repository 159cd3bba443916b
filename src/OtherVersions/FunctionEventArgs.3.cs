/*
 * Carries a function name and its arguments to an event handler together with a result. Only
 * Result can be changed after construction.
 */
using System;

namespace ZalleVia.Xls.EventArgs
{
	public class FunctionEventArgs : System.EventArgs
	{
		private Object _Arguments;
		private object _Result;
		private string _FunctionName = string.Empty;

		public FunctionEventArgs(String FunctionName, Object Arguments, Object Result)
		{
			_FunctionName = FunctionName;
			_Arguments = Arguments;
			_Result = Result;
		}

		public String FunctionName
		{
			get
			{
				return _FunctionName;
			}
		}

		public Object Arguments
		{
			get
			{
				return _Arguments;
			}
		}

		public Object Result
		{
			get
			{
				return _Result;
			}
			set
			{
				_Result = value;
			}
		}
	}
}
