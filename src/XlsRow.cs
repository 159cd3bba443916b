using System;
using System.Collections.Generic;
using System.Collections;
using ZalleVia.Xls.Document;
namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Класс, представляющий строку, хранащую BiffCell объекты
    /// </summary>
    public class XlsRow : BiffCellList
    {
        /// <summary>
        /// Переменная, хранящая минимальный номер клетки в строке
        /// </summary>
        private int _minCol = -1;
        /// <summary>
        /// Переменная, хранящая максимальный номер клетки в строке
        /// </summary>
        private int _maxCol = -1;
        /// <summary>
        /// Переменная, хранящая номер строки
        /// </summary>
        private int _rowNumber = -1;
        /// <summary>
        /// Конструктор класса XlsRow
        /// </summary>
        /// <param name="Workbook">XlsWorkbook объект</param>
        public XlsRow(XlsWorkbook Workbook)
            : base(Workbook)
        {
        }
        /// <summary>
        /// Класс, сортирующий объекты BiffCell
        /// </summary>
        private class CompareCellCols : System.Collections.IComparer
        { 
            /// <summary>
            /// Реализация интерфейса сравнения IComparer
            /// </summary>
            /// <param name="Item1">Первый BiffCell объект</param>
            /// <param name="Item2">Второй BiffCell объект</param>
            /// <returns>-1 - если первый элемент меньше второго, 1 - если первый больше второго
            /// и 0 - если они равны</returns>
            int System.Collections.IComparer.Compare(object Item1, object Item2)
            {
                // Compares by column only, so cells in the same column count as equal and their
                // order after sorting is not fixed.
                if ((Item1 as BiffCell).Col < (Item2 as BiffCell).Col)
                {
                    return -1;
                }
                else if ((Item1 as BiffCell).Col > (Item2 as BiffCell).Col)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Установка минимальной и максимальной клетки в строке
        /// </summary>
        /// <param name="Item">BiffCell объект</param>
        /// <returns>None</returns>
        protected override void SetMinAndMaxCells(BiffCell Item)
        {
            //Установить минимальную ячейку
            if ((_minCol == -1) || (Item.Col < _minCol))
            {
                // -1 means no cell has been added yet. The values only widen: removing cells never
                // makes them narrower.
                _minCol = Item.Col;
            }
            //Установить максимальную ячейку
            if ((_maxCol == -1) || (Item.Col > _maxCol))
            {
                _maxCol = Item.Col;
            }
        }
        /// <summary>
        /// Установка значения номера строки
        /// </summary>
        /// <param name="Item">BiffCell объект</param>
        /// <returns>None</returns>
        protected override void SetColRowNumber(BiffCell Item)
        {
            _rowNumber = Item.Row;
        }
        /// <summary>
        /// Поиск определенного объекта BiffCell
        /// </summary>
        /// <param name="Col">Колонка</param>
        /// <param name="Index">Индекс</param>
        /// <returns>Судьба бинарного поика</returns>
        public bool Find(int Col, ref int Index)
        {
            //Если список не отсортирован, то вызвать сортировку
            if (!Sorted)
            {
                // A lazy sort: it runs only after an Add or Insert.
                Sort();
            }
            //Булевская переменная для отображения результата поиска
            bool Result = false;
            //Создать область бинарного поиска
            int L = 0;
            int R = Count - 1;
            int Comparison = 0;
            // A binary search that, on a match, keeps searching to the left, so it ends at the
            // first cell with that column.
            while (L <= R)
            {
                //Создать переменную для поиска по последовательности
                int I = L + R >> 1;
                //Сравнить нужное значение со значением, откинуть область поиска неподходящего полупространства
                if (this[I].Col < Col)
                {
                    Comparison = -1;
                }
                else if (this[I].Col > Col)
                {
                    Comparison = 1;
                }
                else
                {
                    Comparison = 0;
                }
                if (Comparison < 0)
                {
                    L = I + 1;
                }
                else
                {
                    R = I - 1;
                    if (Comparison == 0)
                    {
                        Result = true;
                        L = I;
                    }
                }
            }
            // Index is the match position, or the insertion point that keeps the list sorted; for
            // example, columns [1,3,5] with Col 4 give 2.
            Index = L;
            return Result;
        }
        /// <summary>
        /// Сортировка объектов BiffCell классом CompareCellCols
        /// </summary>
        /// <returns>None</returns>
        public void Sort()
        {
            //Выделить экземпляр класса сравнения, объявленного выше
            Sort(new CompareCellCols());
            //Отметить сортировку списка объектов как True
            Sorted = true;
        }
        /// <summary>
        /// Возвращает номер строки
        /// </summary>
        public int RowNumber
        {
            get { return _rowNumber; }
        }
        /// <summary>
        /// Возвращает минимальное значение колонки в строке
        /// </summary>
        public int MinCol
        {
            get { return _minCol; }
        }
        /// <summary>
        /// Возвращает максимальное значение колонки в строке
        /// </summary>
        public int MaxCol
        {
            get { return _maxCol; }
        }
    }
}
