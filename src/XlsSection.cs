/*
 * Base of the workbook's sections (globals, worksheets, chart sheets): one BOF ... EOF stretch of
 * the workbook stream. It keeps the owning workbook and the section's BOF and EOF records, which
 * the derived Load and Save read and write around their own records.
 */
using System;

using ZalleVia.Xls.Common;
using ZalleVia.Xls.IO;

namespace ZalleVia.Xls.File
{
	/// <exclude/>
	public abstract class XlsSection : DisposabledObject
	{
		private XlsWorkbook _workbook;
		private BiffBOF _bof;
		private BiffEOF _eof;
		private EventHandler _destroy;

		public XlsSection(XlsWorkbook Workbook)
		{
			_workbook = Workbook;
		}

		/// <summary>
		/// Raises Destroy so that the owning list drops the section, then closes BOF and EOF.
		/// </summary>
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (_destroy != null) _destroy(this, System.EventArgs.Empty);
				Clear();
			}
			base.Dispose(Disposing);
		}

		/// <summary>
		/// Reads the section's records from the stream position just after its BOF.
		/// </summary>
		public abstract void Load(XlsStream Stream, BiffBOF BOF);

		public abstract void Save(XlsStream Stream);

		public void Clear()
		{
			if (_bof != null) _bof.Close();
			if (_eof != null) _eof.Close();
			_bof = null;
			_eof = null;
		}

		public XlsWorkbook Workbook
		{
			get { return _workbook; }
		}

		public BiffBOF BOF
		{
			get { return _bof; }
			set { _bof = value; }
		}

		public BiffEOF EOF
		{
			get { return _eof; }
			set { _eof = value; }
		}

		/// <summary>
		/// Bytes Save writes for BOF and EOF; derived sections add their own records.
		/// </summary>
		public virtual int TotalSize
		{
			get
			{
				return (_bof == null ? 0 : _bof.TotalSize) + (_eof == null ? 0 : _eof.TotalSize);
			}
		}

		public EventHandler Destroy
		{
			get { return _destroy; }
			set { _destroy = value; }
		}
	}
}
