using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Common;
 
using ZalleVia.Xls.IO;
using ZalleVia.Xls.Document;
using ZalleVia.Xls.File;
using ZalleVia.QExport.Localization;
namespace ZalleVia.Xls.Utils
{
    /// <summary>
    /// Класс-оболчка для работы с записями в XlsRecord.
    /// </summary>
    public abstract class XlsUtils
    {
        /// <summary>
        /// Возвращает 16-битное целое без знака из массива байт по указанному смещению
        /// </summary> 
        /// <param name="Data">Массив байт, содержащий данные</param>
        /// <param name="Offset">Смещениение, по которому требуется получить 16-битное целое без знака</param>
        /// <returns>16-битное целое без знака в указанном месте</returns>
        public static ushort GetUInt16(byte[] Data, int Offset)
        {
            // Offset plus two bytes must lie inside Data; a negative offset is rejected here, so
            // the unsafe read cannot go outside the array.
            if ((Offset < 0) || ((Data.Length - Offset) < 2)) throw new Exception(LngRes.GetResourceManager().GetString("sCanNotGetUShort"));
            unsafe
            {
                fixed (byte* pByte = Data)
                {
                    // Reads in machine byte order, which gives the little-endian value on the
                    // platforms .NET Framework runs on.
                    return *(ushort*)(pByte + Offset);
                }
            }
        }
        /// <summary>
        /// Заполняет указанную область в массиве байт 16-битным целым без знака
        /// </summary>  
        /// <param name="Data">Массив байт, содержащий данные</param>
        /// <param name="Offset">Смещениение, с которого требуется записать 16-битное целое без знака</param>
        /// <param name="Value">16-битное целое без знака, сохраняемое в массив</param>
        /// <returns>None</returns>
        public static void SetUInt16(byte[] Data, int Offset, ushort Value)
        {
            // Only the upper end is checked; a negative Offset is passed on to Array.Copy, which
            // throws its own exception.
            if ((Data.Length - Offset) < 2) throw new Exception(LngRes.GetResourceManager().GetString("sCanNotSetUShort"));
            // BitConverter writes the bytes in machine order, matching what GetUInt16 reads back.
            byte[] B = System.BitConverter.GetBytes(Value);
            Array.Copy(B, 0, Data, Offset, B.Length);
        }
        /// <summary>
        /// Возвращает 32-битное целое со знаком из массива байт по указанному смещению
        /// </summary>
        /// <param name="Data">Массив байт, содержащий данные</param>
        /// <param name="Offset">Смещение, по которому требуется получить целое 32-битное со знаком</param>
        /// <returns>Целое 32-битное со знаком в указанном месте</returns>
        public static int GetInteger(byte[] Data, int Offset)
        {
            // Needs four bytes from Offset; for example, with a 6-byte array the largest valid
            // Offset is 2.
            if ((Offset < 0) || ((Data.Length - Offset) < 4)) throw new Exception(LngRes.GetResourceManager().GetString("sCanNotGetInt"));
            unsafe
            {
                fixed (byte* pByte = Data)
                {
                    return *(int*)(pByte + Offset);
                }
            }
        }
        /// <summary>
        /// Заполняет указанную область массива байт 32-битным целым со знаком 
        /// </summary>
        /// <param name="Data">Массив байт, содержащий данные</param>
        /// <param name="Offset">Смещение, с котого требуется записать 32-битное целое со знаком</param>
        /// <param name="Value">32-битное целое со знаком, которое требуется сохранить в массив</param>
        /// <returns>None</returns>
        public static void SetInteger(byte[] Data, int Offset, int Value)
        {
            // As in SetUInt16, a negative Offset is left for Array.Copy to reject.
            if ((Data.Length - Offset) < 4) throw new Exception(LngRes.GetResourceManager().GetString("sCanNotSetInt"));
            byte[] B = BitConverter.GetBytes(Value);
            Array.Copy(B, 0, Data, Offset, B.Length);
        }
        /// <summary>
        /// Читает данные из записи и, если данные успешно прочитаны, то переносит их в буфер
        /// </summary>
        /// <param name="Record">Запись Xls</param>
        /// <param name="Position">Указатель позиции в записи</param>
        /// <param name="Size">Объем данных для чтения</param>
        /// <param name="ResPtr">Указатель на буфер для переноса данных</param>
        /// <returns>None</returns>
        public unsafe static void ReadMem(ref BiffRecord Record, ref int Position, int Size, void* ResPtr)
        {
            //Если объект не существует, то вывести сообщение об ошибке.
            if (Record == null)
            {
                throw new Exception(LngRes.GetResourceManager().GetString("sErrorReadingRecord"));
            }

            // Negative sizes or positions are refused before any pointer arithmetic is done.
            if ((Size < 0) || (Position < 0))
            {
                throw new Exception(LngRes.GetResourceManager().GetString("sErrorReadingRecord"));
            }

            //Проверить не выходит ли указатель за пределы текущей записи, если выходит, то перейти к
            //следущей записи и вызвать процедуру чтения рекурсивно, иначе выполнить перенос.
            if ((Record.DataSize - Position) < 0)
            {
                throw new Exception(LngRes.GetResourceManager().GetString("sErrorReadingRecord"));
            }

            // When the current record is used up and more bytes are still wanted, reading moves on
            // to the start of the linked CONTINUE record.
            if (((Record.DataSize - Position) == 0) && (Size > 0))
            {
                Position = 0;
                Record = Record.Continue;
            }

            // The chain ran out before Size bytes were read, so the data is shorter than the
            // caller expects.
            if (Record == null)
            {
                throw new Exception(LngRes.GetResourceManager().GetString("sErrorReadingRecord"));    
            }
            // The request crosses a record boundary, so it is split in two: first the rest of this
            // record, then the remainder from the next one.
            if ((Record.DataSize - Position) < Size)
            {
                int I = (Record.DataSize - Position);
                //Вычислить, сколько осталось неперенесенных данных и использовать для рекурсивного вызова
                //С определенными параметрами.
                //Если переносить требуется, то использовать указатель.
                ReadMem(ref Record, ref Position, I, ResPtr);
                // A null ResPtr means skip: Position advances but nothing is copied.
                if (ResPtr != null)
            {
                    ReadMem(ref Record, ref Position, Size - I, (byte*)(ResPtr) + I);
                }
                else
                {
                    ReadMem(ref Record, ref Position, Size - I, null);
                } 
            }
            else
            {
                if (ResPtr != null)
                {
                    // Position plus Size must lie inside Data before the copy is
                    // done.
                    if ((Record.Data == null) || (Position > Record.Data.Length - Size))
                    {
                        throw new Exception(LngRes.GetResourceManager().GetString("sErrorReadingRecord"));
                    }
                    Marshal.Copy(Record.Data, Position, (IntPtr)ResPtr, Size);
                }
                // Position moves even when nothing is copied, which lets callers skip fields.
                Position += Size;
            }
        }
        /// <summary>
        /// Reads StrLen characters from Index on into WideData, and their low bytes into ShortData.
        /// A string cut by a CONTINUE record goes on there after a new flags byte, read into
        /// Flags, which may switch the width; once any part is wide, bit 0 of OptionFlags is set.
        /// </summary>
        public unsafe static void ReadStr(ref BiffRecord Record, ref int Position, ref byte[] ShortData, ref char[] WideData,
            ref byte OptionFlags, ref byte Flags, ref int Index, int StrLen)
        {
            for (; Index < StrLen; Index++)
            {
                if ((Record.DataSize - Position) == 0 && Record.Continue != null)
                {
                    Record = Record.Continue;
                    Position = 0;
                    fixed (byte* p = &Flags) ReadMem(ref Record, ref Position, 1, p);
                }
                ushort Char = 0;
                ReadMem(ref Record, ref Position, (Flags & 0x1) + 1, &Char);
                WideData[Index] = (char)Char;
                ShortData[Index] = (byte)Char;
                OptionFlags |= (byte)(Flags & 0x1);
            }
        }
        /// <summary>
        /// Конвертирует массив байт в строку, представеленную в кодировке UTF-16 
        /// </summary>
        /// <param name="Str">Массив байт, содержащий данные</param>
        /// <returns>Строка, представленная в кодировке UTF-16</returns>
        public static string StringToWideStringNoCodePage(byte[] Str)
        {
            //Создать объект StringBulder c емкостью РАВНОЙ длине массива байт и добавлять в него символы,
            //приводя к типу char, и засунуть в объект String, возвращая его Как строку в кодировке UTF-16 соотвественно
            StringBuilder Builder = new StringBuilder(Str.Length);
            // Each byte becomes the character with the same code (0–255), with no code page
            // applied.
            foreach (byte B in Str)
            {
                Builder.Append((char)B);
            }
            return Builder.ToString();
        }
        /// <summary>
        /// Конвертирует строку в кодировке UTF-16 консоли в массив байт  
        /// </summary>
        /// <param name="WStr">Строка в кодировке UTF-16</param>
        /// <returns>Массив байт, содержащий данные</returns>
        public static byte[] WideStringToStringNoCodePage(string WStr)
        {
            byte[] R = new byte[WStr.Length];
            for (int I = 0; I != WStr.Length; I++)
            {
                // Narrowing keeps only the low byte of each character; characters above 0xFF lose
                // their high byte.
                R[I] = (byte)WStr[I];
            }
            return R;
        }
        /// <summary>
        /// Конвертирует номер колоноки в её "Экселевский" формат 
        /// </summary>
        /// <param name="Col">Номер колонки</param>
        /// <returns>Строка в "Экселевском" формате</returns>
        public static string Col2Letter(int Col)
        {
            // Columns are numbered from 1 here; for example, 1 gives "A", 26 gives "Z", 27 gives
            // "AA" and 28 gives "AB".
            int T = Col - 1;
            string R = string.Empty;
            // A is the first letter counted from 1, so at most two letters are produced; once A
            // reaches 27, Substring throws.
            int A = T / 26;
            int B = T % 26;
            if (A > 0)
            {
                R += ("ABCDEFGHIJKLMNOPQRSTUVWXYZ".Substring(A - 1, 1));
            }
            R += "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Substring(B, 1);
            return R;
        }
        /// <summary>
        /// Конвертирует номер строки в её "Экселевский" формат
        /// </summary>
        /// <param name="Row">Номер строки</param>
        /// <returns>Строка в "Экселевском" формате</returns>
        public static string Row2Number(int Row)
        {
            return Row.ToString();
        }
        /// <summary>
        /// Конвертирует код ошибки в "Экселевский" формат строки
        /// </summary>
        /// <param name="ErrCode">Код ошибки</param>
        /// <returns>Строка в "Экселевском" формате</returns>
        public static string ErrCodeToString(byte ErrCode)
        {
            // Standard BIFF error-cell codes. An unknown code is shown as "#NULL!", so converting
            // it back does not give the original code.
            switch (ErrCode)
            {
                case 0x00:
                    return "#NULL!";
                case 0x07:
                    return "#DIV/0!";
                case 0x0F:
                    return "#VALUE!";
                case 0x17:
                    return "#REF!";
                case 0x1D:
                    return "#NAME?";
                case 0x24:
                    return "#NUM!";
                case 0x2A:
                    return "#N/A";
                default:
                    return "#NULL!";
            }
        }
        /// <summary>
        /// Конвертирует "Экселевскую" строку ошибки в её код
        /// </summary>
        /// <param name="ErrStr">Строка ошибки в "Экселевском" формате</param>
        /// <returns>Код ошибки</returns>
        public static byte StringToErrCode(string ErrStr)
        {
            // Matching is exact and case-sensitive; any other text throws.
            if (ErrStr == "#NULL!")
            {
                return 0x00;
            }
            else if (ErrStr == "#DIV/0!")
            {
                return 0x07;
            }
            else if (ErrStr == "#VALUE!")
            {
                return 0x0F;
            }
            else if (ErrStr == "#REF!")
            {
                return 0x17;
            }
            else if (ErrStr == "#NAME?")
            {
                return 0x1D;
            }
            else if (ErrStr == "#NUM!")
            {
                return 0x24;
            }
            else if (ErrStr == "#N/A")
            {
                return 0x2A;
            }
            else
            {
                throw (new Exception(String.Format(LngRes.GetResourceManager().GetString("sInvalidErrStr"), ErrStr)));
            }

        }
        /// <summary>
        /// Кодиует значение в формат RK "Экселя"
        /// </summary>
        /// <param name="Value">Кодируемое значение</param>
        /// <param name="RK">Закодированное значение</param>
        /// <returns>True - если кодирование прошло успешно и False - если кодирование не удалось</returns>
        public unsafe static bool EncodeRK(double Value, ref int RK)
        {
            //Создать указатели на тип данных Double и Int32
            double* pDouble;
            // pInt32 points at the low 32 bits of the double and pInt32Alias at the high 32 bits,
            // assuming little-endian layout.
            int* pInt32, pInt32Alias;
            //Границы 30-битного целого, хранимого в формате RK
            int IntLBound = -536870912;
            // A signed 30-bit range, because the RK value uses its two low bits as flags.
            int IntUBound = 536870911;

            // Pass 0 tries the value as it is; pass 1 tries the value times 100, and flag bit 0
            // tells the reader to divide by 100.
            for (int I = 0; I <= 1; I++)
            {
                //Проверить, если исходное число умноженое на 100, то конвертировать его цело
                double T = Value * (1 + (99 * I));
                //Получить указатель на тип Double
                pDouble = &T;
                //Получить указатели на тип Int32
                pInt32 = (int*)pDouble;
                pInt32Alias = pInt32; pInt32Alias += 1;
                //Если младшее целое число из области в которой хранится число типа Double равно нулю и
                //последние два бита старшего целого числа равны нулю, то переписать это
                //дробное число без изменения.
                if ((*pInt32 == 0) && ((*pInt32Alias & 0x03) == 0))
                {
                    // Only the high 32 bits of the double are kept; bit 1 stays 0 to mark a float,
                    // and bit 0 carries the ×100 flag.
                    RK = *pInt32Alias + I;
                    return true;
                }
                //Проверить, является ли число целым в пределах 30-битного целого и если это так,
                //то округлить, сдвинуть влево на 2 бита и добавить
                //1 или 0, если по условию цикла он равен 0, чтобы получить соответвие формату RK-значения
                if (((int)(T) == T) && (T <= IntUBound) && (T >= IntLBound))
                {
                    // An integer is shifted left two places, with bit 1 set for integer and bit 0
                    // for ×100; for example, 5 gives (5<<2)+2 = 22.
                    RK = (((int)Math.Round(T)) << 2) + I + 2;
                    return true;
                }
                //Если число не удалось представить в формате RK - конвертация не выполнена - вывести false
            }
            // The value fits neither form, so the caller has to store a full double instead.
            return false;
        }
        /// <summary>
        /// Вычисляет длину строки исходя из заданной структуры
        /// </summary>
        /// <param name="IsWide">Признак, используется ли кодировка UTF-16</param>
        /// <param name="Data">Массив байт</param>
        /// <param name="Position">Смещение по которому начинает храниться длина строки</param>
        /// <param name="UseExtStrLen">Определяет только объем хранения длины строки</param>
        /// <param name="ExtStrLen">Длина строки (16-битное целое)</param>
        /// <returns>Длина строки в байтах</returns>
        public static int GetStrLen(bool IsWide, byte[] Data, int Position, bool UseExtStrLen, int ExtStrLen)
        {
            //Сохранить оригинальную позицию и вычислить длину строки
            int T;
            T = Position;
            uint Len = 0;
            // When the caller already knows the length, no length field is read, and Position
            // points straight at the options byte.
            if (UseExtStrLen)
            {
                Len = (uint)ExtStrLen;
            }
            else
            {
                // The IsWide flag sets the size of the length field (two bytes or one); it does
                // not set the character width.
                if (IsWide)
                {
                    Len = GetUInt16(Data, T);
                    T += 2;
                }
                else
                {
                    Len = Data[T];
                    T += 1;
                }
            }
            //Прочитать байт опций строки и сдвинуть позицию на 1 байт
            byte Opt = Data[T];
            T += sizeof(byte);
            //Произвести побитовую операцию "и" для определения, используется ли кодировка UTF-16
            byte F = (byte)(Opt & 0x01);
            //Произвести побитовую операцию "и" в соответсвии с битами и определить есть ли в строке дополнительная
            //информация
            uint RCnt = 0;
            // Bit 0x08 marks rich text: a 16-bit run count follows, and each run takes four bytes
            // after the characters.
            if ((Opt & 0x08) == 0x08)
            {
                RCnt = GetUInt16(Data, T);
                T += sizeof(UInt16);
            }
            //Произвести побитовую операцию "и" в соответсвии с битами и определить клиентские данные
            uint Ext = 0;
            // Bit 0x04 marks an extension block: its 32-bit byte size follows and is added as it
            // is.
            if ((Opt & 0x04) == 0x04)
            {
                Ext = (uint)GetInteger(Data, T);
                T += sizeof(Int32);
            }
            // The character bytes are Len shifted by the UTF-16 bit F; for example, Len 5 with F =
            // 1 gives 10 bytes, plus header, runs and extension.
            return (int)((T - Position) + (Len << F) + (RCnt << 2) + Ext);
        }
        /// <summary>
        /// Записывает заголовок MsoObject в поток данных
        /// </summary>
        /// <param name="FBT">Идентификатор MsoObject</param>
        /// <param name="Version">Версия формата</param>
        /// <param name="Instance">Количество записей в последовательности</param>
        /// <param name="Length">Длина всей записи</param>
        /// <param name="Stream">Поток, куда происходит запись</param>
        /// <returns>None</returns>
        public static void WriteMSOHeader(ushort FBT, ushort Version, ushort Instance, int Length, XlsStream Stream)
        {
            MSO_HEADER Header = new MSO_HEADER();
            // The version goes in the low four bits and the instance above them; an instance above
            // 0x0FFF is cut off by the ushort cast.
            Header.Options = (ushort)(Version + (Instance << 4));
            Header.FBT = FBT;
            Header.Length = (uint)Length;
            //Получить массив байт представленый в формате MSO_HEADER
            byte[] B = MSO_HEADER.GetBytes(Header);
            Stream.Write(B, B.Length);
        }
        /// <summary>
        /// Записывает инормацию заголовка Mso-объекта в переданный массив
        /// </summary>
        /// <param name="FBT">Идентификатор</param>
        /// <param name="Version">Версия формата</param>
        /// <param name="Instance">Количество записей в последовательности</param>
        /// <param name="Length">Длина всей записи</param>
        /// <param name="ByteArray">Массив байт</param>
        /// <param name="Position">Позиция</param>
        /// <returns>None</returns>
        public static void WriteMSOHeaderToByteArray(ushort FBT, ushort Version, ushort Instance, int Length, byte[] ByteArray, ref int Position)
        {
            //Создать объект типа MSO_HEADER, определиться с его опциями и присвоить необходимые значения
            MSO_HEADER Header = new MSO_HEADER();
            // Packed the same way as in WriteMSOHeader.
            Header.Options = (ushort)(Version + (Instance << 4));
            Header.FBT = FBT;
            Header.Length = (uint)Length;
            //Если массив меньше по размеру, чем объект, то пробросить ошибку
            if (ByteArray.Length < MSO_HEADER.ByteLength)
            {
                // Only the total array length is checked, not the room left after Position;
                // Array.Copy throws if the header does not fit there.
                throw new Exception(LngRes.GetResourceManager().GetString("sByteArraySizeSmall"));
            }
            //Преобразовать массив в байты в соответсвии с его структурой MSO_HEADER
            //и перенести их в выделенный массив
            byte[] B = MSO_HEADER.GetBytes(Header);
            Array.Copy(B, 0, ByteArray, Position, B.Length);
            //Сместить позицию на требуемое количество байт
            Position += MSO_HEADER.ByteLength;
        }
        /// <summary>
        /// Загрузка записи из потока данных
        /// </summary>
        /// <param name="Section">Секция документа</param>
        /// <param name="Stream">Поток данных</param>
        /// <param name="Header">Заголовок записи</param>
        /// <returns>Созданный уэкземпляр Biff-записи</returns>
        public static BiffRecord LoadRecord(XlsSection Section, XlsStream Stream, BIFF_HEADER Header) 
        {
            //Создать массив байт с привеленным количеством байт в фомате заголовка BIFF и ссылку для создания объекта
            byte[] B = new byte[Header.Length];
            //Загрузить массив байт длиной- Header.Length из потока и, если чтение закончено неуспешно,
            //вывести ошибку
            try
            {
                // A short read means the file ends inside the record body.
                if (Stream.Read(B, Header.Length) != Header.Length)
                {
                    throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));
                }
            }
            catch
            {
                B = null;
                // The exception is thrown again unchanged after the buffer reference is dropped.
                throw;
            }
            //Создать объект BiffRecord (Или наследника) в соответсвии с его ID

            BiffRecord Record = null;
            BIFF_HEADER Header2 = new BIFF_HEADER();

            // Known record IDs get their own typed classes; any other ID falls through to a plain
            // BiffRecord holding the raw bytes.
            switch (Header.ID)
            {
                //Запись с информацией формул
                case 0x06:
                    Record = new BiffFormula(Section, Header.ID, Header.Length, B);
                    break;
                //Запись конца блоков данных 
                case (ushort)XlsBIFF.BIFF_EOF:
                    Record = new BiffEOF(Section, Header.ID, Header.Length, B);
                    break;
                //Запись имени
                case (ushort)XlsBIFF.BIFF_NAME:
                    Record = new BiffName(Section, Header.ID, Header.Length, B);
                    break;
                //Продолжение записи
                case XlsBiffSSTItems.bsiContinue:
                    Record = new BiffContinue(Section, Header.ID, Header.Length, B);
                    break;
                //Информация о листе
                case (ushort)XlsBIFF.BIFF_BOUNDSHEET:
                    Record = new BiffBoundSheet(Section, Header.ID, Header.Length, B);
                    break;
                //Запись об используемых формулах
                case 0x4BC:
                    Record = new BiffShrFmla(Section, Header.ID, Header.Length, B);
                    break;
                //Блоки данных для общей очереди строк
                case (ushort)XlsBIFF.BIFF_SST:
                    Record = new BiffSST(Section, Header.ID, Header.Length, B);
                    break;
                //Запись, хранящая ссылку на строку из общей очереди строк
                case 0xFD:
                    Record = new BiffLabelSST(Section, Header.ID, Header.Length, B);
                    break;
                //Запись числового типа;
                case 0x203:
                    Record = new BiffNumber(Section, Header.ID, Header.Length, B);
                    break;
                //Пустая ячейка
                case (ushort)XlsBIFF.BIFF_BLANK:
                    Record = new BiffBlank(Section, Header.ID, Header.Length, B);
                    break;
                //Строковое значение формулы
                case 0x207:
                    Record = new BiffString(Section, Header.ID, Header.Length, B);
                    break;
                //Запись типа BIFF_MULRK
                case 0xBD:
                    Record = new BiffMulRK(Section, Header.ID, Header.Length, B);
                    break;
                //Запись типа BIFF-MULBLANK
                case 0xBE:
                    Record = new BiffMulBlank(Section, Header.ID, Header.Length, B);
                    break;
                //Запись данных RK-типа
                case (ushort)XlsBIFF.BIFF_RK:
                    Record = new BiffRK(Section, Header.ID, Header.Length, B);
                    break;
                //Начало блока данных
                case (ushort)XlsBIFF.BIFF_BOF:
                    Record = new BiffBOF(Section, Header.ID, Header.Length, B);
                    break;
                //Запись, хранящая информацию о булевом или типе ошибки
                case 0x205:
                    Record = new BiffBoolErr(Section, Header.ID, Header.Length, B);
                    break;
                //Информация о формате ячейки
                case (ushort)XlsBIFF.BIFF_XF:
                    Record = new BiffXF(Section, Header.ID, Header.Length, B);
                    break;
                //Формат чисел
                case (ushort)XlsBIFF.BIFF_FORMAT:
                    Record = new BiffFormat(Section, Header.ID, Header.Length, B);
                    break;
                case 0x3D:
                    Record = new BiffWindow1(Section, Header.ID, Header.Length, B);
                    break;
                case 0x23E:
                    Record = new BiffWindow2(Section, Header.ID, Header.Length, B);
                    break;
                case 0x200:
                    Record = new BiffDimensions(Section, Header.ID, Header.Length, B);
                    break;
                case 0x7D:
                    Record = new BiffColInfo(Section, Header.ID, Header.Length, B);
                    break;
                case 0x55:
                    Record = new BiffDefColWidth(Section, Header.ID, Header.Length, B);
                    break;
                case 0x225:
                    Record = new BiffDefRowHeight(Section, Header.ID, Header.Length, B);
                    break;
                case 0x31:
                    Record = new BiffFont(Section, Header.ID, Header.Length, B);
                    break;
                case 0x293:
                    Record = new BiffStyle(Section, Header.ID, Header.Length, B);
                    break;
                case 0x1B8:
                    Record = new BiffHLink(Section, Header.ID, Header.Length, B);
                    break;
                default:
                    //Если запись не определяемая типом BIFF-записи, то присвоить тип данных сырого типа 
                    Record = new BiffRecord(Section, Header.ID, Header.Length, B);
                    break;
            }
            //Обнулить заголовок следующей записи
            Header2.ID = 0;
            Header2.Length = 0;
            //Выделить под структуру BIFF_HEADR соответвующее количество байт
            byte[] B2 = new byte[BIFF_HEADER.ByteLength];
            //Прочитать анологично структуры BIFF_HEADER соответвующее количество байт, и в том случае, если
            //буфер заполнен успешно, выполнить следующее
            if (Stream.Read(B2, B2.Length) == B2.Length)
            {
                // Looks at the next header to see if it is a CONTINUE record for this one.
                BIFF_HEADER.SetBytes(B2, ref Header2);
                if (Header2.ID == XlsBiffSSTItems.bsiContinue)
                {
                    //Если данные требуется продолжить записывать в последующий блок, то рекурсивно вызвать процедуру
                    //загрузки записи и добавить для последовательности данных экземпляр Biff-записи (или наследника)
                    Record.AddContinue(LoadRecord(Section,Stream,Header2) as BiffContinue);
                }
                else
                {
                    // A STRING record is accepted only right after a formula record, which holds
                    // that formula's text result.
                    if (Header2.ID == 0x207)//Формула в строке
                    {
                        if (((Record is BiffFormula) == false) && ((Record is BiffShrFmla) == false))
                        {
                            throw new Exception(LngRes.GetResourceManager().GetString("sExcelInvalid"));
                        }
                    }
                    //Нет данных на продолжение записи, отступить назад на 4 байта
                    Stream.Seek(-BIFF_HEADER.ByteLength, System.IO.SeekOrigin.Current);
                }
            }
            return Record;
        }
        /// <summary>
        /// Transalte Xls color in array
        /// </summary>
        /// <param name="Color">Colors</param>
        /// <returns>String</returns>
        public static string XlsClr2Str(XlsColor Color)
        {
            // XlsColor values are indexes into the standard palette, and the string is the palette
            // entry as a decimal number.
            return XlsCommon.XLS_STANDARD_PALETTE[(int)Color].ToString();
        }
        /// <summary>
        /// Transalte array in Xls Clr
        /// </summary>
        /// <param name="S">String</param>
        /// <returns>Xls color</returns>
        public static XlsColor Str2XlsClr(string S)
        {
            // Returns the first palette index whose value matches; any duplicate values later in
            // the palette are never returned.
            for (int I = XlsCommon.XLS_STANDARD_PALETTE.GetLowerBound(0); I <= XlsCommon.XLS_STANDARD_PALETTE.GetUpperBound(0); I++)
            {
                try
                {
                    if (Convert.ToUInt32(S) == XlsCommon.XLS_STANDARD_PALETTE[I])
                    {
                        return (XlsColor)I;
                    }
                }
                catch (Exception E)
                {
                    // The conversion error is thrown again with the method and class names added,
                    // so a text that is not a number stops the search.
                    throw new Exception(E.Message + "\r\nmtd:Str2XlsClr, cls:XlsUtils");
                }
            }
            // A value that is not in the palette maps to black instead of failing.
            return XlsColor.clrBlack;//Not found
        }
        /// <summary>
        /// Определение типа картинки по расширению файла
        /// </summary>
        /// <param name="FileName">Имя файла</param>
        /// <returns>Тип картинки</returns>
        public static XlsPictureType PictureTypeByFileName(string FileName)
        {
            string Ext = Path.GetExtension(FileName).Trim().ToUpper();
            // A name with no extension gives ptUndefined.
            if (Ext.Length > 0 && Ext[0] == '.')
                Ext = Ext.Remove(0, 1);
            else
                return XlsPictureType.ptUndefined;

            // Matching is done on the uppercased extension, so ".jpg" and ".JPG" are the same.
            if (Ext == "WMF")
                return XlsPictureType.ptWMF;
            else if (Ext == "EMF")
                return XlsPictureType.ptEMF;
            else if (Ext == "JPG" || Ext == "JPEG")
                return XlsPictureType.ptJPEG;
            else if (Ext == "PNG" || Ext == "GIF")// GIF считывается как картинка формата png
                return XlsPictureType.ptPNG;
            else if (Ext == "BMP")
                return XlsPictureType.ptDIB;
            else
                return XlsPictureType.ptUndefined;
        }
    }
}
