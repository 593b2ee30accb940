using System;
using System.Collections.Generic;
using fo.util;
using fo;
using fo.material;

namespace CyteRel.Plugins.Furniture.Estimate
{
    /// <summary>
    /// Класс представляет работу(услугу)
    /// </summary>
    public class EstWork
    {
		#region Поля и Свойства

        /// <summary>
        /// Наименование работы
        /// </summary>
        public string name;
        /// <summary>
        /// Код работы
        /// </summary>
        public string code;
        /// <summary>
        /// Основная мера измерения
        /// </summary>
        public string mainMeassure;
        /// <summary>
        /// Время срабатывания работы 
        /// </summary>
        public double time;
        /// <summary>
        /// Цена за основную единицу работы работы 
        /// </summary>
        public double price;
        /// <summary>
        /// Суммарная цена работы 
        /// </summary>
        public double sumPrice;
        /// <summary>
        /// Процент работы 
        /// </summary>
        public double percent;
        /// <summary>
        /// Процентная цена работы 
        /// </summary>
        public double percentPrice;
        /// <summary>
        /// Валюта работы 
        /// </summary>
        public string currency;
        /// <summary>
        /// Комментарий
        /// </summary>
        public string comment;
        /// <summary>
        /// Конечная цена
        /// </summary>
        public double curPrice;

        #endregion

        /// <summary>
        /// Builds one estimate-table row for a work item: 13 cells, or 14 when addCodeColumn is
        /// true. Cell order is fixed and must match the table's column headers.
        /// </summary>
        public virtual SortItem[] getExportItems(CurrencyProp mainCurrency, bool addCodeColumn)
        {
            // The count must equal the number of assignments below; adding a cell without raising
            // both values overflows the array, and forgetting one leaves a null cell.
            int propsCount = addCodeColumn ? 14 : 13;

            SortItem[] properties = new SortItem[propsCount];
            int i = 0;

            properties[i++] = new StringItem(name);

            // The code cell sits second, right after the name, so every later cell shifts by one
            // when it is present.
            if (addCodeColumn) {
                properties[i++] = new StringItem(code);
            }

            properties[i++] = new StringItem(mainMeassure);
            properties[i++] = new DoubleItem(time, 2);
            properties[i++] = new DoubleItem(price, 2);
            // Each amount cell is followed by its own currency cell, so price, sum and percentage
            // price each occupy two columns.
            properties[i++] = new StringItem(currency);
            properties[i++] = new DoubleItem(sumPrice, 2);
            properties[i++] = new StringItem(currency);
            properties[i++] = new DoubleItem(percent, 2);
            properties[i++] = new DoubleItem(percentPrice, 2);
            properties[i++] = new StringItem(currency);
            properties[i++] = new DoubleItem(curPrice, 2);
            // The final price is shown in the main currency, not in the item's own currency;
            // mainCurrency must not be null.
            properties[i++] = new StringItem(mainCurrency.indication);
            properties[i++] = new StringItem(comment);

            return properties;
        }
    }

    /// <summary>
    /// Класс представляет батериал из проекта.
    /// </summary>
    public class EstMatPart
    {
        #region Поля

        /// <summary>
        /// Имя
        /// </summary>
        public string _name = string.Empty;
        /// <summary>
        /// Код
        /// </summary>
        public string code = string.Empty;
        /// <summary>
        /// еденица измерения
        /// </summary>
        public string measure = string.Empty;
        /// <summary>
        /// Валюта
        /// </summary>
        public string currency = string.Empty;
        /// <summary>
        /// Комментарий
        /// </summary>
        public string comment = string.Empty;
        /// <summary>
        /// Производство
        /// </summary>
        public string produser = string.Empty;
        /// <summary>
        /// Path segments used with _name to build the displayed name when a full path is requested.
        /// </summary>
        public string[] path;
        /// <summary>
        /// Id материала
        /// </summary>
        public List<int> _objID = new List<int>();
        /// <summary>
        /// Метод добавляет id если ниего нету
        /// </summary>
        /// <param name="id">id объекта</param>
        public void AddId(int id)
        {
            // Keeps ids unique for single additions.
            if (!_objID.Contains(id))
                _objID.Add(id);
        }
        /// <summary>
        /// Метод добавляет ids
        /// </summary>
        /// <param name="ids">ids объектов</param>
        public void AddIds(List<int> ids)
        {
            // Unlike AddId, this appends without a duplicate check, so the same id can appear more
            // than once; ids must not be null.
            for (int t = 0; t < ids.Count; t++)
                _objID.Add(ids[t]);
        }
        /// <summary>
        /// Расчетное количество
        /// </summary>
        public double calcCount;
        /// <summary>
        /// Коэффициент
        /// </summary>
        public double koeff;
        /// <summary>
        /// Количество
        /// </summary>
        public double count;
        /// <summary>
        /// Цена за базовую единицу
        /// </summary>
        public double price;
        /// <summary>
        /// Сумма
        /// </summary>
        public double sumPrice;
        /// <summary>
        /// Конечная цена
        /// </summary>
        public double curPrice;

        public FurObjectMat _material;
        public CommonBinding _binding;
        /// <summary>
        /// сущ. в банке
        /// </summary>
        public bool existInBank = true;
        #endregion


        /// <summary>
        /// Builds one estimate-table row for a material: 13 cells, or 14 with the code column.
        /// Order must match the material table's headers.
        /// </summary>
        public virtual SortItem[] getExportItems(CurrencyProp mainCurrency, bool fullPath, bool addCodeColumn)
        {
            // Must stay equal to the number of assignments below, as in EstWork.
            int propsCount = addCodeColumn ? 14 : 13;

            SortItem[] properties = new SortItem[propsCount];
            int i = 0;
            // fullPath chooses whether the name is combined with path.
            properties[i++] = new StringItem(FurUtil.getFullName(_name, path, fullPath));

            if (addCodeColumn) {
                properties[i++] = new StringItem(code);
            }

            properties[i++] = new StringItem(measure);
            // Quantities keep three decimals, while the coefficient and money values keep two.
            properties[i++] = new DoubleItem(calcCount, 3);
            properties[i++] = new DoubleItem(koeff, 2);
            properties[i++] = new DoubleItem(count, 3);
            properties[i++] = new DoubleItem(price, 2);
            properties[i++] = new StringItem(currency);
            properties[i++] = new DoubleItem(sumPrice, 2);
            properties[i++] = new StringItem(currency);
            properties[i++] = new DoubleItem(curPrice, 2);
            // The final price is labelled with the main currency indication; mainCurrency must not
            // be null.
            properties[i++] = new StringItem(mainCurrency.indication);
            properties[i++] = new StringItem(produser);
            properties[i++] = new StringItem(comment);

            return properties;
        }
    }
}
