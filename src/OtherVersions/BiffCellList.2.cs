using System;
using ZalleVia.Xls.Document;
namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Класс для работы со списком объектов класса BiffCell
    /// </summary>
    public class BiffCellList : BiffColRowList
    {
        /// <summary>
        /// Флаг для сортировки списка объектов BiffCell
        /// </summary>
        private bool _sorted;
        /// <summary>
        /// Конструктор клласса
        /// </summary>
        /// <param name="Workbook"></param>
        /// <returns></returns>
        public BiffCellList(XlsWorkbook Workbook)
            : base(Workbook)
        {
        }

        /// <summary>
        /// Событие, освобождающее объект от Cell
        /// </summary>
        /// <param name="Sender">Освобождаемый объект</param>
        /// <param name="e">Событие</param>
        /// <returns>None</returns>
        private void DestroyItem(object Sender, EventArgs e)
        {
            // Called through each cell's Destroy handler, so a destroyed cell takes itself out of
            // the list.
            if (Sender is BiffCell)
            {
                foreach (BiffCell Value in this)
                {
                    if (Value == Sender)
                    {
                        // Stops right after Remove, because the foreach enumerator cannot go on
                        // once the list has changed.
                        Remove(Value);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Установка минимальной и максимальной ячейки в списке
        /// </summary>
        /// <param name="Item">BiffCell клетка</param>
        /// <returns>None</returns>
        protected virtual void SetMinAndMaxCells(BiffCell Item)
        {
        }
        /// <summary>
        /// Установка номера строки и столбца в списке
        /// </summary>
        /// <param name="Item">BiffCell клетка</param>
        /// <returns>None</returns>
        protected virtual void SetColRowNumber(BiffCell Item)
        {
        }
        /// <summary>
        /// Добавление BiffCell клетки в список
        /// </summary>
        /// <param name="Item">BiffCell клетка</param>
        /// <returns>Индекс в списке или -1 если клетка не была добавлена</returns>
        public int Add(BiffCell Item)
        {
            //Установка свойства сортировки в FALSE
            _sorted = false;
            //Добавить клетку и запомнить индекс элемента
            int Result = base.Add(Item);
            //Назначить обработку сообщения конечного блока
            Item.Destroy = new EventHandler(DestroyItem);
            //Установка минимальной и максимальной клетки в списке
            SetMinAndMaxCells(Item);
            //Номер строки и столбца в списке
            if (Count == 1)
            {
                // The first cell added sets the row number; later cells are assumed to belong to
                // the same row.
                SetColRowNumber(Item);
            }
            //Вывести индекс
            return Result;
        }
        /// <summary>
        /// Вставка BiffCell клетки в список в конкретную позицию во внутреннем списке
        /// </summary>
        ///  <param name="Index">Позиция</param>
        /// <param name="Item">BiffCell клетка</param>
        /// <returns>None</returns>
        public void Insert(int Index, BiffCell Item)
        {
            //Установить признак сортировки в FALSE
            _sorted = false;
            //Вставить BiffCell клетку в определенное место
            base.Insert(Index,Item);
            //Назначить обработку события конечного блока
            Item.Destroy = new EventHandler(DestroyItem);
        }
        /// <summary>
        /// Возвращает свойство сортировки списка
        /// </summary>
        protected bool Sorted
        {
            // Add and Insert set this to false; only Sort sets it back to true.
            get { return _sorted; }
            set { _sorted = value; }
        }
        /// <summary>
        /// Возвращает BiffCell объект по определенному индексу
        /// </summary>
        public new BiffCell this[int Index]
        {
            get { return base[Index] as BiffCell; }
            set { base[Index] = value; }
        }
    }
}
