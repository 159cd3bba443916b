using System;
using System.Text;
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;
using System.IO;
using System.Runtime.InteropServices;
namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Представление MsoObject OPT
    /// </summary>
    public class MsoOPT : MsoObject 
    {
        /// <summary>
        /// Переменная, хранящая список объектов-типов MSOOPTData
        /// </summary>
        private MsoOPTDataList _values = new MsoOPTDataList();
        /// <summary>
        /// Структура, описывающая опции MsoOPTData
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        private struct MSO_OPT
        {
            /// <summary>
            /// Pack = 2 makes this struct 6 bytes (a 2-byte option and a 4-byte value), matching
            /// what Save writes for each entry.
            /// </summary>
            public UInt16 Options;
            public UInt32 Value;
            //Конструктор для структуры, которым были присвоены опции и значения
            public MSO_OPT(UInt16 Options, UInt32 Value)
            {
                this.Options = Options; this.Value = Value;
            }
        }
        /// <summary>
        /// Конструктор класса для MsoOPT
        /// </summary>
        /// <param name="Version">Версия данных</param>
        /// <param name="Instance">Количество типов в последовательности(здесь всегда равно 0)</param>
        public MsoOPT(UInt16 Version, UInt16 Instance)
            : base(Version, Instance)
        {
        }
        /// <summary>
        /// Запись информации из MsoObject в поток
        /// </summary>
        /// <param name="Stream">Поток, в котороый ведется запись информации из MsoObject</param>
        /// <returns>None</returns>
        public unsafe override void Save(XlsStream Stream)
        {
            UInt32 Count = 0;
            StringBuilder S = new StringBuilder();

            // For this record the instance field holds the number of properties.
            Instance = (UInt16)(_values.Count);
            byte[] B = null;
            //Вызвать статическую функцию записииинформации в поток
            XlsUtils.WriteMSOHeader(0xF00B, Version, Instance, Size - sizeof(MSO_HEADER), Stream);
            //Пробежаться по объекту и записать информацию об опциях и значениях
            foreach (MsoOPTData Data in _values)
            {
                B = BitConverter.GetBytes(Data.Options);
                Stream.Write(B, B.Length);
                B = BitConverter.GetBytes(Data.Value);
                Stream.Write(B, B.Length);
                // Bit 0x8000 marks a complex property; its Value is the byte length of extra data
                // that comes after all the fixed entries.
                if ((Data.Options & 0x8000) != 0)
                {
                    // Strings are joined with no separator, so Count covers all their bytes.
                    S.Append(Data.StrValue);
                    Count += Data.Value;
                }
            }
            //Если длина записанных опций больше нуля, то определить количество переносимых байт и записать их в
            //поток
            if (S.Length > 0)
            {
                B = System.Text.Encoding.Unicode.GetBytes(S.ToString());
                // Writes Count bytes, the total of the declared lengths, not the length of the
                // encoded buffer.
                Stream.Write(B, (int)Count);
            }
        }
        /// <summary>
        /// Запись информации из MsoObject в byte-массив
        /// </summary>
        /// <param name="ByteArray">Byte-массив для записи</param>
        /// <param name="Position">Позиция для записи</param>
        /// <returns>None</returns>
        public unsafe override void AssignToByteArray(byte[] ByteArray, ref int Position)
        {
            int Count = 0;
            StringBuilder S = new StringBuilder();
            //Вычислить место для записи информации о данных
            Instance = (UInt16)(_values.Count);
            byte[] B = null;

            XlsUtils.WriteMSOHeaderToByteArray(0xF00B, Version, Instance, Size - sizeof(MSO_HEADER), ByteArray, ref Position);
            //Пробежаться по объекту и записать информацию об опциях и значениях
            foreach (MsoOPTData Data in _values)
            {
                B = BitConverter.GetBytes(Data.Options);
                Array.Copy(B, 0, ByteArray, Position, B.Length);
                Position += sizeof(UInt16);
                B = BitConverter.GetBytes(Data.Value);
                Array.Copy(B, 0, ByteArray, Position, B.Length);
                Position += sizeof(UInt32);
                if ((Data.Options & 0x8000) != 0)
                {
                    // As in Save, no null separator is added.
                    S.Append(Data.StrValue);
                    Count += (int)Data.Value;
                }
            }
            //Если длина записанных опций больше нуля, то определить количество переносимых байт и записать их в
            //поток
            if (S.Length > 0)
            {
                B = System.Text.Encoding.Unicode.GetBytes(S.ToString());
                // Copies Count bytes. If the encoded text is shorter than the declared lengths,
                // Array.Copy throws.
                Array.Copy(B, 0, ByteArray, Position, Count);
                Position += Count;
            }
        }
        /// <summary>
        /// Вычисление количество размера 
        /// </summary>
        public unsafe override int Size
        {
            get
            {
                // The header plus 6 bytes per property plus the declared complex data; for
                // example, two simple properties give the header size + 12.
                int R = sizeof(MSO_HEADER);
                foreach (MsoOPTData Data in _values)
                {
                    R += sizeof(MSO_OPT);
                    if ((Data.Options & 0x8000) != 0)
                    {
                        R += (int)Data.Value;
                    }
                }
                return R;
            }
        }
        /// <summary>
        /// Возвращает список информации об опциях и значениях
        /// </summary>
        public MsoOPTDataList Values
        {
            get { return _values; }
        }
    }
}
