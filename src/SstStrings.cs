using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Класс, глобальной очереди строка
    /// </summary>
    public class SstStrings
    {
        /// <summary>
        /// Переменная, хранящая количество записанных байтов
        /// </summary>
        private int _bytesWritten;
        /// <summary>
        /// Переменная индекса в очереди последовательности
        /// </summary>
        private int _continueIndex;
        /// <summary>
        /// Свойство, хранящее список последовательности длинны строк
        /// </summary>
        private ArrayList _continueList = new ArrayList();
        /// <summary>
        /// Переменная, хранящая размер текущей записи
        /// </summary>
        private int _currentSize = 8;  
        /// <summary>
        /// Переменная, хранящая общую длину очереди последовательных строк
        /// </summary>
        private int _totalSize = 8;
        /// <summary>
        /// Переменная, хранящая общее количество строк в очереди
        /// </summary>
        private int _totalCount;
        /// <summary>
        /// Переменная, хранящая количество уникальных строк в очереди
        /// </summary>
        private int _uniqueCount;
        /// <summary>
        /// Объект очереди строк в локальной последовательности
        /// </summary>
        private SstStringList _plainList;
        /// <summary>
        /// Объект очереди строк, отсортированных вручную
        /// </summary>
        private SstStringList _sortedList;
        /// <summary>
        /// Конструктор класса SstStrings
        /// </summary>
        /// <returns>None</returns>
        public SstStrings()
        {
            //Выделить экземпляры классов объявленных выше
            _plainList = new SstStringList(this);
            // _plainList keeps the order strings were added in, which is their SST index;
            // _sortedList is used for lookup by value.
            _sortedList = new SstStringList(this);
        }
        /// <summary>
        /// Структура для глобальной очереди строк
        /// </summary>
        private struct  BIFF_SST
        {
            /// <summary>
            /// Переменная, хранящая общее колчество количество строк
            /// </summary>
            public Int32 Total;
            /// <summary>
            /// Переменная, хранящая общее количество уникальных строк
            /// </summary>
            public Int32 Unique;
            /// <summary>
            /// Конвертирует структуру BIFF_SST в массив байт
            /// </summary>
            /// <param name="Struct">Экземпляр структуры BIFF_SST</param>
            /// <returns>Массив байт в соответсвии со структурой BIFF_SST</returns>
            public unsafe static byte[] GetBytes(SstStrings.BIFF_SST Struct)
            {
                //Выделить массив байт равный количеству байт в массиве
                byte[] R = new byte[ByteLength];
                //Конвертировать структуру в массив байт и возвратить массив байт
                fixed (byte* pByte = R)
                {
                    void* pStruct = &Struct;
                    // Copies both Int32 fields as they lie in memory, so the output is the 8-byte
                    // total-then-unique header.
                    Marshal.Copy((IntPtr)pStruct, R, 0, ByteLength);
                }
                return R;
            }
            /// <summary>
            /// Возвращает длину BIFF_SST структуры
            /// </summary>
            public unsafe static int ByteLength
            {
                get { return sizeof(BIFF_SST); }
            }
        }
        /// <summary>
        /// Добавляет строку в глобальную очереть последовательных строк 
        /// </summary>
        /// <param name="Value">Строка, которая добавляется в очередь</param>
        /// <returns>Индекс добавленной строки в списке</returns>
        public int AddString(string Value)
        {
            //Если строка есть в глобальной очереди, то увеличить счетчик ссылок и вернуть её индекс
            int R = 0;
            // A duplicate string only adds a reference and returns the index it already has; no
            // space is reserved for it.
            if (_sortedList.Find(Value, ref R))
            {
                // Find has already turned R into the entry's ID, its position in _plainList.
                _plainList[R].RefCount++;
                _totalCount++;
                return R;
            }
            //В противном случае создать объект BIFF_SST, присвоить нужные значения параметрам и затем добавить
            //в локальную последовательность, достаточно длинную, и индекс в глобальный список отсортированных строк
            //Вычислить нужное место для вставки объекта вручную
            SstString Temp = new SstString();
            Temp.Value = Value;
            Temp.RefCount = 1;
            Temp.ID = _plainList.Count;
            // R was set by Find to the insertion point, which keeps _sortedList sorted.
            _sortedList.Insert(R, Temp);
            //Добавить строку в список объектов, вычислить нужную длину в локальной очереди и проверить,
            //хватит ли для этого доступной длины.
            R = _plainList.Add(Temp);
            // Size is planned as UTF-16: a 2-byte length, 1 options byte and 2 bytes per
            // character; for example, "abc" takes 9 bytes.
            int L = (Value.Length * 2) + 3;
            //Выделить пустую ячейку
            if (_currentSize + L > 0x2020)
            {
                // The string does not fit in the current 0x2020-byte record, so that record's size
                // is saved and a new record is started.
                _continueList.Add((UInt16)_currentSize);
                _currentSize = 0;
            }
            //Выделить расширенное пространство кэша для хранения строки
            while (L > 0x2020)
            {
                //Вычислить длину предыдущей ячейки очереди Biff_Last
                _continueList.Add((UInt16)(0x201F));
                // Each further record repeats the one-byte options flag, so one byte is added for
                // every split; a full piece is 0x201F bytes so that no UTF-16 character is cut.
                L += 1; L -= 0x201F;
                //Вычислить общее количество объектов
                _totalSize = _totalSize + 0x201F; 
            }
            //Вычислить общее количество объектов и длину текущей очереди
            _totalSize += L;
            // _currentSize keeps the bytes in the record being filled; its final value is added to
            // the list in Save.
            _currentSize += L;
            //Вычислить общую длину
            _totalCount++;
            // Counts references in total, but distinct strings only in unique; both go into the
            // SST header.
            _uniqueCount++;
            return R;
        }
        /// <summary>
        /// Сохранить очередь строк в поток
        /// </summary>
        /// <param name="Stream">Поток данных</param>
        /// <returns>None</returns>
        public void Save(Stream Stream)
        {
            byte[] B = null;
            //Вычислить длину текущей очереди строк и получить ссылку на заголовок биффа в массив байт
            _continueList.Add((UInt16)_currentSize);
            BIFF_HEADER Header;
            Header.ID = (ushort)XlsBIFF.BIFF_SST;
            // The first entry is the size of the SST record itself; later entries are the sizes of
            // the CONTINUE records.
            Header.Length = (UInt16)(_continueList[0]);
            B = BIFF_HEADER.GetBytes(Header);
            //Запись заголовка в поток
            Stream.Write(B, 0, B.Length);
            //Вычислить количество байт необходимое для хранения глобальной очереди строк и запись потока
            BIFF_SST Sst;
            Sst.Total = _totalCount;
            Sst.Unique = _uniqueCount;
            B = BIFF_SST.GetBytes(Sst);
            Stream.Write(B, 0, B.Length);
            //Вычислить количество байтов, записанных в поток
            _bytesWritten = 8;
            //Отслеживает индекс конца записанных байт в список последовательности
            _continueIndex = 1;
            //Записать в поток строки
            for (int I = 0; I < _plainList.Count; I++)
            {
                _plainList.Save(I, Stream);
            }
        }
        /// <summary>
        /// Возвращает список последовательности данных
        /// </summary>
        public ArrayList ContinueList
        {
            get { return _continueList; }
        }
        /// <summary>
        /// Возвращает порядковый номер в последовательной очереди данных
        /// </summary>
        public int ContinueIndex
        {
            get { return _continueIndex; }
            set { _continueIndex = value; }
        }
        /// <summary>
        /// Возвращает количество байтов, записанных в поток
        /// </summary>
        public int BytesWritten
        {
            get { return _bytesWritten; }
            set { _bytesWritten = value; }
        }
    }
}
