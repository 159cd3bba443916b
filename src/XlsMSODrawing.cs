/*
 * Assembles drawing records from a fixed container tree plus a list of drawing objects. The
 * constructor nests a 0xF002 container holding an MsoDg and a 0xF003 container, which holds a
 * 0xF004 container with an MsoSpgr and an MsoSp. Record 0 carries the tree followed by Data[0];
 * every other index carries only Data[Index]. GetSize sets the containers' AddSize, so it must run
 * before the tree is written; Save and CreateByteArray both call it first.
 */
using System;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Common;
using ZalleVia.Xls.Utils;

namespace ZalleVia.Xls.File
{
    public class XlsMSODrawing
    {
        // fields
        private MsoContainer _dgContainer;
        private MsoContainer _spgrContainer;
        private MsoList _data;

        // ctor
        public XlsMSODrawing()
        {
            _dgContainer = new MsoContainer(0xF002, 15, 0);
            _spgrContainer = new MsoContainer(0xF003, 15, 0);
            _data = new MsoList();

            // mso record container
            _dgContainer.Children.Add(new MsoDg(0, 1));
            _dgContainer.Children.Add(_spgrContainer);
            MsoContainer spContainer = new MsoContainer(0xF004, 15, 0);
            spContainer.Children.Add(new MsoSpgr(1, 0));
            spContainer.Children.Add(new MsoSp(2, 0, 1024, 5));
            
            _spgrContainer.Children.Add(spContainer);
        }

        // methods
        public int GetSize(int Index)
        {
            int result = 0;
            
            // For index 0 the combined size of every Data item goes into both containers, even
            // though only Data[0] follows them here: items of 100 and 40 bytes give AddSize 140
            // and a result of DgContainer.Size plus 100.
            if (Index == 0)
            {
                foreach (MsoObject item in _data) { result += item.Size; }
                _dgContainer.AddSize  = result;
                _spgrContainer.AddSize = result;
                result = _dgContainer.Size + _data[0].Size;
            }
            else result = _data[Index].Size;
            return result;
        }

        public void Save(XlsStream Stream, int Index)
        {
            BIFF_HEADER HeaderMsoDrawing;
            HeaderMsoDrawing.ID = 0x00EC;
            // ID 0x00EC and the length from GetSize form the BIFF header written ahead of the
            // objects.
            HeaderMsoDrawing.Length = (ushort) GetSize(Index);
            
            byte[] result = BIFF_HEADER.GetBytes(HeaderMsoDrawing);
            Stream.Write(result, result.Length);
            
            if (Index == 0)
            {
                this.DgContainer.Save(Stream);
                _data[0].Save(Stream);
            }
            else _data[Index].Save(Stream);
        }

        /// <summary>
        /// Produces the same bytes as Save without the BIFF header, in an array sized by GetSize.
        /// </summary>
        public byte[] CreateByteArray(int Index)
        {
            int ArraySize = GetSize(Index);
            byte[] result = new byte[ArraySize];
            int Position = 0;

            if (Index == 0)
            {
                this.DgContainer.AssignToByteArray(result, ref Position);
                _data[0].AssignToByteArray(result, ref Position);
            }
            else _data[Index].AssignToByteArray(result, ref Position);
            return result;
        }

        // properties
        public MsoContainer DgContainer => _dgContainer;

        public MsoContainer SpgrContainer => _spgrContainer;

        public MsoList Data => _data;
    }
    
    public class ChartAxisLineFormat : BiffRecord
    {
        // ctor
        public ChartAxisLineFormat(XlsSection Section, ushort ID, ushort DataSize, byte[] Data) : base(Section, ID, DataSize, Data)
        {
        }
    }
}
