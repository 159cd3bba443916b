using System;
using ZalleVia.Xls.Document;
namespace ZalleVia.Xls.File
{
    /// <summary>
    /// A typed list of BiffColRow records; each member forwards to the untyped base list.
    /// </summary>
    public class BiffColRowList : BiffRecordList 
    {
        /// <summary>
        /// Конструктор класса BiffColRowList
        /// </summary>
        /// <param name="Workbook">Ссылка на объект XlsWorkbook</param>
        /// <returns>None</returns>
        public BiffColRowList(XlsWorkbook Workbook)
            :base(Workbook)
        {
            
        }
        /// <summary>
        /// Добавление объекта BiffColRow
        /// </summary>
        /// <param name="Item">Добавляемый объект BiffColRow</param>
        /// <returns>Позицию, по которой был вставлен элемент (-1 если элемент не был вставлен)</returns>
        public int Add(BiffColRow Item)
        {
            return base.Add(Item);
        }
        /// <summary>
        /// Вставка объекта BiffColRow в определенную позицию
        /// </summary>
        /// <param name="Index">Позиция, по которой будет вставлен элемент</param>
        /// <param name="Item">Вставляемый объект BiffColRow</param>
        /// <returns>None</returns>
        public void Insert(int Index, BiffColRow Item)
        {
            base.Insert(Index,Item);
        }
        /// <summary>
        /// Получить объект BiffColRow по определенному индексу
        /// </summary>
        public new BiffColRow this[int Index]
        {
            // The "as" cast returns null for an entry that is not a BiffColRow.
            get { return base[Index] as BiffColRow; }
            set { base[Index] = value; }
        }
    }
}
