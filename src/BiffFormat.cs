using System;
using System.Text;
using System.Runtime.InteropServices;
using ZalleVia.Xls.Document;
using ZalleVia.Xls.Utils;
using ZalleVia.Xls.Common;
namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Запись формата чисел
    /// </summary>
    public partial class BiffFormat : BiffRecord
    {
        /// <summary>
        /// Структура заголовка записи формата
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BIFF_FORMAT
        {
            /// <summary>
            /// Pack = 1 makes this header 5 bytes, so the format text starts at offset 5.
            /// </summary>
            public UInt16 ID;
            public UInt16 FormatLen;
            public byte FormatOpt;
        }

        /// <summary>
        /// Конструктор класса BiffFormat
        /// </summary>
        /// <param name="Section">Ссылка на объект XlsSection</param>
        /// <param name="ID">Идентификатор записи</param>
        /// <param name="DataSize">Размер данных</param>
        /// <param name="Data">Массив байт c данными</param>
        public BiffFormat(XlsSection Section, UInt16 ID, UInt16 DataSize, byte[] Data)
            : base(Section, ID, DataSize, Data)
        {
        }

        private UInt16 FormatLen
        {
            get { return XlsUtils.GetUInt16(Data, 2); }
        }

        private byte FormatOpt
        {
            get { return Data[4]; }
        }
        /// <summary>
        /// Свойство, предоставляющее доступ к записи формата
        /// </summary>
        public unsafe string Format
        {
            get
            {
                int Length = FormatLen;
                //Если длина формата равна нулю, то вывести пустоту
                if (Length <= 0)
                {
                    return string.Empty;
                }
                else
                {
                    //Сдвинуть опцию формата на 1 байт и создать массив байт указанной длины для переноса данных
                    int Options = FormatOpt;
                    // Options 0 gives 1 byte per character and 1 gives 2, so the option byte is
                    // used as a width factor.
                    Options++;
                    byte[] Result = new byte[Length * Options];
                    //Скопировать данные в полученный массив и отдать в строку, представленную в кодировке UTF-16
                    //в качестве результата
                    Array.Copy(Data, sizeof(BIFF_FORMAT), Result, 0, Result.Length);
                    return Options == 2 ? System.Text.Encoding.Unicode.GetString(Result)
                        : XlsUtils.StringToWideStringNoCodePage(Result);
                }
            }
            set
            {
                // The new text is fitted to the stored length: shorter text is padded with zeros
                // and longer text is cut; the length field is not changed.
                int Length = FormatLen;
                //Если переданная длина строки больше нуля, то выполнить следующее
                if (Length > 0)
                {
                    //Создать временный массив байт для перемещения значений и определить формат строки
                    byte[] Temp = null;
                    int Options = FormatOpt;
                    switch (Options)
                    {
                        //Строка ANSI
                        case 0:
                            // Characters above 0xFF lose their high byte.
                            Temp = XlsUtils.WideStringToStringNoCodePage(value);
                            if (Temp.Length < Length)
                            {
                                byte[] TempArray = new byte[Length];
                                Array.Copy(Temp, TempArray, Temp.Length);
                                Array.Copy(TempArray, 0, Data, sizeof(BIFF_FORMAT), TempArray.Length);
                            }
                            else
                            {
                                Array.Copy(Temp, 0, Data, sizeof(BIFF_FORMAT), Length);
                            }
                            break;
                        //Строка UTF-16
                        case 1:
                            Temp = System.Text.Encoding.Unicode.GetBytes(value);
                            if (Temp.Length < Length * 0x02)
                            {
                                byte[] TempArray = new byte[Length * 0x02];
                                Array.Copy(Temp, TempArray, Temp.Length);
                                Array.Copy(TempArray, 0, Data, sizeof(BIFF_FORMAT), TempArray.Length);
                            }
                            else
                            {
                                Array.Copy(Temp, 0, Data, sizeof(BIFF_FORMAT), Length * 0x02);
                            }
                            break;
                        //Invalid - выйти
                        default:
                            // Any other option value leaves Data unchanged.
                            return;
                    }
                }
            }
        }
    }
}
