using System;
using ZalleVia.Xls.Document;
namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Keeps the country record as raw bytes, with no fields decoded.
    /// </summary>
    public class BiffCountry : BiffRecord
    {
        /// <summary>
        /// Конструктор класса BiffCountry
        /// </summary>
        /// <param name="Section">Ссылка на класс XlsSection</param>
        /// <param name="ID">Идентификатор записи</param>
        /// <param name="DataSize">Размер данных</param>
        /// <param name="Data">Массив байт с данными</param>
        /// <returns>None</returns>
        public BiffCountry(XlsSection Section, UInt16 ID, UInt16 DataSize, byte[] Data)
            : base(Section, ID, DataSize, Data)
        {
        }
    }
}
