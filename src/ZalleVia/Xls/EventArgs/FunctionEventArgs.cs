/*
 * Carries a function name, its arguments and a result for an event. Name and arguments are fixed
 * at construction, while handlers can replace Result.
 */
using System;

namespace ZalleVia.Xls.EventArgs
{
	/// <summary>
	/// Summary description for FunctionEventArgs.
	/// </summary>
	public partial class FunctionEventArgs : System.EventArgs
	{
		public FunctionEventArgs(string FunctionName, object Arguments, object Result)
		{
			_functionName = FunctionName;
			_arguments = Arguments;
			_result = Result;
		}

		private string _functionName = string.Empty;
		private object _arguments;
		private object _result;
		
		#region Public properties

		public string FunctionName
		{
			get { return _functionName; }
		}
		
		public object Arguments
		{
			get { return _arguments; }
		}
		
		/// <summary>
		/// The only writable member, so a handler can overwrite the result it was given.
		/// </summary>
		public object Result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		#endregion Public properties
	}
}
