/*
 * Reads and writes a numeric cell whose 8-byte double starts at offset 6 of the record data, after
 * row, column and format index, matching BIFF_NUMBER. All other accessors go through GetAsFloat
 * and SetAsFloat.
 */
using System;
using ZalleVia.Xls.Common;

namespace ZalleVia.Xls.File
{
    public class BiffNumber : BiffCell
    {
        public BiffNumber(XlsSection Section, ushort ID, ushort DataSize,
            byte[] Data) :
            base(Section, ID, DataSize, Data)
        {
        }

        protected override BiffCellType GetCellType()
        {
            return BiffCellType.bctNumeric;
        }

        protected override double GetAsFloat()
        {
            // BitConverter uses the machine's byte order, so on little-endian hosts the bytes are
            // read unchanged.
            return BitConverter.ToDouble(Data, 6);
        }

        protected override void SetAsFloat(double Value)
        {
            byte[] bytes = BitConverter.GetBytes(Value);
            Array.Copy(bytes, 0, Data, 6,
                bytes.Length);
        }

        protected override object GetAsObject()
        {
            return GetAsFloat();
        }

        protected override void SetAsObject(object Value)
        {
            // An unboxing cast, so a boxed value of any type other than double, such as int,
            // throws InvalidCastException.
            SetAsFloat((double)Value);
        }

        protected override String GetAsString()
        {
            return GetAsFloat().ToString();
        }

        protected override void SetAsString(String Value)
        {
            // Parses with the current culture, and throws on text that is not a number.
            SetAsFloat(double.Parse(Value));
        }
    }
}
