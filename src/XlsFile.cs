/*
 * Ties a file name to an XlsWorkbook and runs its load and save. Load opens the named file through
 * a read stream, lets the workbook read it and closes the stream in every case. Save does the same
 * with a write stream. Loading is true only while Load runs, so records built during a load can
 * tell it from a save; BiffBOF uses this for its version check. Loaded becomes true after a
 * successful load or save and false after Clear.
 */
using System;
using System.Text;
using System.IO;

using ZalleVia.Xls.IO;
using ZalleVia.Xls.Delegates;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public class XlsFile
	{
		private XlsStream _stream;
		private XlsWorkbook _workbook;
		private string _fileName = string.Empty;
		private bool _loading;
		private bool _loaded;
		private FunctionEvent _function;

		public XlsFile()
		{
			_workbook = new XlsWorkbook(this);
		}
		private void Open(bool ReadOnly)
		{
			if (_fileName.Length == 0)
				throw new Exception(LngRes.GetResourceManager().GetString("sFileNameNotDefined"));

			// Only a read needs the file to exist already; for a write the name is handed to
			// WriteOleStream as it is.
			if (ReadOnly && !System.IO.File.Exists(_fileName))
				throw new Exception(string.Format(LngRes.GetResourceManager().GetString("sFileDoesNotExist"), _fileName));

			if (ReadOnly)
				_stream = new ReadOleStream(_fileName);
			else
				_stream = new WriteOleStream(_fileName);
		}
		private void Close()
		{
			if (_stream != null)
			{
				_stream.Close();
				_stream = null;
			}
		}
		public void Clear()
		{		
			_workbook.Clear();
			_loaded = false;
		}
		public void Load()
		{
			_loading = true;

			try
			{
				Open(true);
				try
				{
					_workbook.Load(_stream);
					_loaded = true;
				}
				finally
				{
					Close();
				}
			}
			finally
			{
				_loading = false;
			}
		}
		public void Save()
		{
			Open(false);
			try
			{
				_workbook.Save(_stream);
				_loaded = true;
			}
			finally
			{
				Close();
			}
		}
		public bool Loading
		{
			get { return _loading; }
		}
		public bool Loaded
		{
			get { return _loaded; }
		}
		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}
		public XlsWorkbook Workbook
		{
			get { return _workbook; }
		}
		public FunctionEvent Function
		{
			get { return _function; }
			set { _function = value; }
		}
	}
}
