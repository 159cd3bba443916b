/*
 * Ties a file to its global section and worksheet list and moves the whole workbook in and out of
 * an XlsStream. Load rewinds the stream, clears both parts, then walks top-level record headers,
 * handing the records after each BOF to the globals or to a new worksheet according to the BOF
 * type. Save first recomputes every bound sheet's stream offset from the sizes the globals and
 * sheets will have, then writes the globals followed by the worksheets in that same order.
 */
using System;
using System.IO;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;
using ZalleVia.QExport.Localization;

namespace ZalleVia.Xls.File
{
    public class XlsWorkbook
    {
        // fields
        private XlsFile _excelFile;
        private XlsGlobals _globals;
        private XlsWorkSheetList _workSheets;

        // ctor
        public XlsWorkbook(XlsFile ExcelFile)
        {
            _excelFile = ExcelFile;
            _globals = new XlsGlobals(this);
            _workSheets = new XlsWorkSheetList(this);
        }

        // private methods
        private void FixBoundSheetOffsets()
        {
            // Empty SST entries are dropped before Globals.TotalSize is read, since removing them
            // changes the size the offsets build on.
            this.Globals.SstList.ClearEmptyEntries();
            
            int Total = this.Globals.TotalSize;
            if (this.Globals.BoundSheetList.Count != this.WorkSheets.Count)
                throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));
            // Sheet i starts after the globals and every earlier sheet: with globals of 1000 bytes
            // and sheets of 500 and 700 bytes, the offsets are 1000 and 1500.
            for (int i = 0; i < this.Globals.BoundSheetList.Count; i++)
            {
                this.Globals.BoundSheetList[i].BOFPos = Total;
                Total += this.WorkSheets[i].TotalSize;
            }
        }

        // public methods
        public void Load(XlsStream Stream)
        {
            BIFF_HEADER BiffHeader = new BIFF_HEADER();
            byte[] Buf = new byte[BIFF_HEADER.ByteLength];
            BiffRecord Record = null;
            XlsWorkSheet Sheet = null;

            this._workSheets.Clear();
            this._globals.Clear();

            Stream.Seek(0, SeekOrigin.Begin);
            // The loop ends when a full header can no longer be read, or at ID 0x000a or 0x0000.
            while (Stream.Read(Buf, Buf.Length) == Buf.Length)
            {
                BIFF_HEADER.SetBytes(Buf, ref BiffHeader);
                if ((BiffHeader.ID == 0x000a) || (BiffHeader.ID == 0x0000)) break;
                
                Record = XlsUtils.LoadRecord(_globals, Stream, BiffHeader);
                // Every top-level record must be a BOF; type 0x0020 moves straight on to the next
                // header, and any other type or record ID throws.
                if (BiffHeader.ID == 0x0809)
                {
                    switch ((Record as BiffBOF).DataType)
                    {
                        // global section
                        case 0x0020:
                            continue;
                        case 0x0005:
                            // open global section
                            _globals.Load(Stream, (Record as BiffBOF));
                            continue;
                        // work sheet section
                        case 0x0010:
                            Sheet = new XlsWorkSheet(this);
                            Sheet.Load(Stream, (Record as BiffBOF));
                            _workSheets.Add(Sheet);
                            continue;
                        default:
                            throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid")); 
                    }
                }
                else throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));
            }
            
            // The SST index is sorted only after every section has loaded.
            this._globals.SstIndex.Sort();
        }

        public void Save(XlsStream Stream)
        {
            FixBoundSheetOffsets();
            
            // save global section
            this._globals.Save(Stream);
            
            // save worksheet section
            this._workSheets.Save(Stream);
        }

        public void Clear()
        {
            // clear global section
            this._globals.Clear();
            
            // clear worksheet section
            this._workSheets.Clear();
        }

        // properties
        public XlsFile ExcelFile => _excelFile;

        public XlsGlobals Globals => _globals;

        public XlsWorkSheetList WorkSheets => _workSheets;
    }
}
