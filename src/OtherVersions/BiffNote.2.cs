using System;
using ZalleVia.Xls.Document;
using ZalleVia.Xls.Utils;
using ZalleVia.QExport.Localization;
namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Класс, представляющий Мемо-ячейку в "Эксселевском" стиле
    /// </summary>
    public class BiffNote : BiffColRow
    {
        /// <summary>
        /// Конструктор для класса BiffNote
        /// </summary>
        /// <param name="Section">Секция документа</param>
        /// <param name="ID">Идентификатор объекта типа BiffNote</param>
        /// <param name="DataSize">Размер данных</param>
        /// <param name="Data">Массив данных</param>
        /// <returns>None</returns>
        public BiffNote(XlsSection Section, UInt16 ID, UInt16 DataSize, byte[] Data)
            : base(Section,ID,DataSize,Data)
        {
        }
    }
}
