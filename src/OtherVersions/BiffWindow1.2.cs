using System;
using ZalleVia.Xls.Document;

namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Keeps the window settings record as raw bytes, with no fields decoded.
    /// </summary>
    public class BiffWindow1 : BiffRecord 
    {
        /// <summary>
        /// Конструктор класса BiffWindow1
        /// </summary>
        /// <param name="Section">Ссылка на объект XlsSection</param>
        /// <param name="ID">Идентификатор записи</param>
        /// <param name="DataSize">Размер данных</param>
        /// <param name="Data">Массив байт с данными</param>
        /// <returns>None</returns>
        public BiffWindow1(XlsSection Section, UInt16 ID, UInt16 DataSize, byte[] Data)
            : base(Section,ID,DataSize,Data)
        {
        }
    }
}
