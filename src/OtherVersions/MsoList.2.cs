using System;
using System.Collections.Generic;
using  System.Collections;
namespace ZalleVia.Xls.File
{
    /// <summary>
    /// Класс-обертка для работы с однотипными объектами в последовательности
    /// </summary>
    public class MsoList : IEnumerable
    {
        /// <summary>
        /// Список объектов типа MsoObject (или произвольный)
        /// </summary>
        private ArrayList _msoList = new ArrayList();
        /// <summary>
        /// Конструктор класса для MsoList
        /// </summary>
        /// <returns>None</returns>
        public MsoList()
        {
        }
        /// <summary>
        /// Добавляет объект MsoObject созданный экземпляром класса в указанный список
        /// </summary>
        /// <param name="Item">Объект добавляемый в список</param>
        /// <returns>Длина индекса добавленного объекта</returns>
        public int Add(MsoObject Item)
        {
            // Returns the new item's index in the list.
            return _msoList.Add(Item);
        }
        /// <summary>
        /// Удаление объекта по индексу
        /// </summary>
        /// <param name="Index">Индекс</param>
        /// <returns>None</returns>
        public void Delete(int Index)
        {
            _msoList.RemoveAt(Index);
        }
        /// <summary>
        /// Возвращает первый объект в последовательности
        /// </summary>  
        /// <returns>Первый объект типа MsoObject из списка</returns>
        public MsoObject First()
        {
            // Throws on an empty list; Last does the same.
            return this[0];
        }
        /// <summary>
        /// Возвращает позицию объекта по его сслыке
        /// </summary>
        /// <param name="Item">Объект, для которого вычисляется позиция и является типом MsoObject</param>
        /// <returns>Порядковый номер объекта или -1 если объект в последовательности не существует</returns>
        public int IndexOf(MsoObject Item)
        {
            return _msoList.IndexOf(Item);
        }
        /// <summary>
        /// Производит вставку объекта в указанную позицию
        /// </summary>
        /// <param name="Index">Позиция, куда вставлется объект</param>
        /// <param name="Item">Вставляемый объект типа MsoObject</param>
        /// <returns>None</returns>
        public void Insert(int Index, MsoObject Item)
        {
            _msoList.Insert(Index, Item);
        }
        /// <summary>
        /// Возвращает последний объект в последовательности
        /// </summary>
        /// <returns>Последний объект типа MsoObject</returns>
        public MsoObject Last()
        {
            return this[_msoList.Count - 1];
        }
        /// <summary>
        /// Производит удаление объекта из последовательности
        /// </summary>
        /// <param name="Item">Объект типа MsoObject для удаления</param>
        /// <returns>Позиция объекта до его удаления</returns>
        public int Remove(MsoObject Item)
        {
            // The index is taken before the removal; it is -1 if the item was not in the list.
            int Result = IndexOf(Item);
            _msoList.Remove(Item);
            return Result;
        }
        /// <summary>
        /// Необходима для реализации перечисления IEnumerable
        /// </summary>
        /// <returns>None</returns>
        public IEnumerator GetEnumerator()
        {
            return _msoList.GetEnumerator();
        }
        /// <summary>
        /// Предоставляет доступ к объектам MsoObject по их индексу
        /// </summary>
        public MsoObject this[int Index]
        {
            get { return _msoList[Index] as MsoObject; }
            set { _msoList[Index] = value; }
        }
        /// <summary>
        /// Возвращавет номер элемента в списке
        /// </summary>
        public int Count
        {
            get { return _msoList.Count;}
        }  
    }
}
