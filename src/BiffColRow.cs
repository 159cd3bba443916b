using System;
using System.Text;
using ZalleVia.Xls.Document;
using ZalleVia.Xls.Utils;
using ZalleVia.QExport.Localization;
namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Базовый класс для представления ячеек row-column формата
    /// </summary>
    public class BiffColRow : BiffRecord
    {
        /// <summary>
        /// Конструктор класса BiffColRow
        /// </summary>
        /// <param name="Section">Ссылка на объект XlsSection</param>
        /// <param name="ID">Идентификатор записи</param>
        /// <param name="DataSize">Размер данных</param>
        /// <param name="Data">Массив байт с данными</param>
        /// <returns>None</returns>
        public BiffColRow(XlsSection Section, UInt16 ID, UInt16 DataSize, Byte[] Data)
            : base(Section, ID, DataSize, Data)
        {
            // Row and column take the first four bytes, so a shorter record could not be read.
            if (DataSize < 4)//4 Байта - запретить работу с ячейками меньшими,чем 4 байта
            {
                throw new Exception(string.Format(LngRes.GetResourceManager().GetString("sWrongExcelRecord"), ID));
            }
        }
        /// <summary>
        /// Присваивает номер столбца ячейке
        /// </summary>
        public UInt16 Col
        {
            // Column is stored at offset 2 and row at offset 0.
            get { return XlsUtils.GetUInt16(Data, 0x0002); }
            set { XlsUtils.SetUInt16(Data, 0x0002, value); }
        }
        /// <summary>
        /// Присваивает номер строки ячейке
        /// </summary>
        public UInt16 Row
        {
            get { return XlsUtils.GetUInt16(Data, 0x0000); }
            set { XlsUtils.SetUInt16(Data, 0x0000, value); }
        }
    }
}
