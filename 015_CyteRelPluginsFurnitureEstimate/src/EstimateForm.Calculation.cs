/*
 * Turns the estimate data in m_estData (material lists, assortment, bindings and operations) into
 * the flat row arrays m_estMat and m_estWork that the form displays. It also keeps those arrays,
 * the source lists and the m_*Count block sizes in step when rows are deleted. fillData counts
 * each list and lays the material blocks into m_estMat in a fixed order: core, face, edge,
 * assortment, profile, profile cover, accessory. The binding, componentry and modified groups
 * follow, then the operation rows are built and copyDataToView is called. Index lookups and
 * deletions walk that same block order, so the counts, the row order and the source list order
 * must agree. Binding rows can be repriced by calcCurrentBinding, which recalculates the object
 * and sums each category with helpers that zero the counts they read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using drarebex;

/* Файл интерфейса. 
|* Выполнение расчета мат-ла и операций 
*/

namespace CyteRel.Plugins.Furniture.Estimate
{
  public partial class EstimateForm : Form
  {

    /// <summary>
    /// Copies one material into a row and derives its totals. With bank properties, sumPrice is
    /// priceSum times the overdraft koeff and curPrice divides that by the currency exchange.
    /// Without them the row is a piece item with koeff 1 in the main currency. When delta is not
    /// zero, the material's accessories and operations also add delta times their norm to rows
    /// already in m_estMat and m_estWork, so those arrays must be built first. fillData passes 0
    /// and skips that part.
    /// </summary>
    private void fillMaterial(EstMatPart to, fo.Material from, double delta)
    {
      to._name = from.m_name;
      to.path = from.m_path;
      to._material = from;
      if (from.m_matProp != null)
      {
        to.code = from.m_matProp.code;
        to.measure = fo.material.MeasureUnits.getMainMeasure(from.m_matProp.measure);
        to.calcCount = from.m_matProp.countSum;
        to.koeff = from.m_matProp.overdraft_koef;
        to.price = from.m_matProp.price;
        // Example: priceSum 200 and koeff 1.1 give sumPrice 220; with exchange 2, curPrice is 110.
        to.sumPrice = from.m_matProp.priceSum * to.koeff;
        if (from.m_matProp.currency != null)
        {
          to.currency = from.m_matProp.currency.indication;
          to.curPrice = to.sumPrice / from.m_matProp.currency.exchange;
        }
        else
        {
          to.currency = m_mainCurrency.indication;
          to.curPrice = to.sumPrice;
        }
        // Only NaN is reset here (for example 0 divided by 0), so the row then shows a price of 0.
        if (double.IsNaN(to.curPrice))
          to.curPrice = 0;
        to.produser = from.m_matProp.producer.Name;
        to.comment = from.m_matProp.comments;
        // Marks rows backed by bank properties; the fallback branch below sets false.
        to.existInBank = true;
        // Доаавим кол-во и цену аксессуаров 
        // ---------------------------------
        if (delta != 0 && from.m_matProp.accessoryMat != null)
        {
          EstMatPart[] estMat = m_estMat;
          List<fo.material.AccMaterialProp> listAcc = from.m_matProp.accessoryMat;
          for (int i = 0; i < listAcc.Count; i++)
          {
            fo.material.AccMaterialProp accProp = listAcc[i];
            fo.material.MaterialProp matProp = accProp.material;
            // A new Material is built from the accessory properties and path, and an existing row
            // matches only when its _material.Equals it. Null slots in m_estMat are passed over,
            // and accessories without a row add nothing.
            fo.Material mat = new fo.Material(matProp, accProp.path);
            EstMatPart accPart = null;
            for (int a = 0; a < estMat.Length; a++)
            {
              EstMatPart ep = estMat[a];
              if (ep != null)
              {
                if (ep._material != null)
                { if (ep._material.Equals(mat))
                  { accPart = ep;
                    break;
                  }
                }
              }
            }
            if (accPart != null)
            {
              // Example: delta 2, price 5 and norm 3 add 6 to the count. They add 30 to the sum,
              // or 30 divided by the exchange when the accessory has a currency.
              accPart.calcCount += delta * accProp.normValue;
              double price = delta * matProp.price * accProp.normValue;
              if (matProp.currency == null)
              {
                accPart.sumPrice += price;
              }
              else
              {
                accPart.sumPrice += price / matProp.currency.exchange;
              }
            }
          }
        }
        // Добавим время работы 
        if (delta != 0 && from.m_matProp.operation != null)
        {
          List<fo.material.AccOperationProp> operList = from.m_matProp.operation;
          for (int i = 0; i < operList.Count; i++)
          {
            fo.material.AccOperationProp accOper = operList[i];
            fo.material.OperationProp oper = accOper.operation;
            EstWork[] estWork = m_estWork;
            EstWork work = null;
            for (int j = 0; j < estWork.Length; j++)
            {
              EstWork w = estWork[j];
              // A row matches on code, name and currency text, where an operation without a
              // currency is compared against the main currency's indication. The first match wins,
              // and an operation without a row adds nothing.
              if (w.code == oper.code && w.name == oper.Name && w.currency == (oper.currency != null ? oper.currency.indication : m_mainCurrency.indication))
              {
                work = w;
                break;
              }
            }
            if (work != null)
            {
              // Example: delta 2, price 10 and norm 0.5 add 1 to time and 10 to sumPrice, or 10
              // divided by the exchange when the operation has a currency.
              double price = delta * oper.price * accOper.normValue;
              if (oper.currency == null)
              {
                work.sumPrice += price;
              }
              else
              {
                work.sumPrice += price / oper.currency.exchange;
              }
              work.time += delta * accOper.normValue;
            }
          }
        }
      }
      else
      {
        // Without bank properties the row uses the material's own countSum, m_price and priceSum,
        // and code, producer and comment are empty.
        to.code = "";
        to.measure = fo.material.MeasureUnits.getMeasureUnitsText((int)fo.material.MeasureUnits.PIECE);
        to.calcCount = from.countSum;
        to.koeff = 1;
        to.price = from.m_price;
        to.sumPrice = from.priceSum * to.koeff;
        to.produser = "";
        to.currency = m_mainCurrency.indication;
        to.comment = "";
        to.curPrice = to.sumPrice;
        if (double.IsNaN(to.curPrice))
          to.curPrice = 0;
        to.existInBank = false;
      }

      // Runs for both branches: calcCount 10 and koeff 1.1 give count 11, while in the fallback
      // branch count equals calcCount.
      to.count = to.calcCount * to.koeff;
    }
    private void fillMaterial(EstMatPart to, fo.ItemsMaterial from, double delta)
    {
      // Records the item's object ids on the row before the row is filled from the wrapped
      // material.
      to.AddIds(from._objID);
      fillMaterial(to, from._material, delta);
    }
    /// <summary>
    /// Converts one source list into rows and writes them to slots beginIndex to beginIndex + Count
    /// - 1. Each list is sorted on its own, and the source list is put in the same order as its
    /// rows. An entry that is neither ItemsMaterial nor ProfileAssortment still takes a slot
    /// with a blank row. This keeps the block length equal to the list count that fillData uses for
    /// offsets.
    /// </summary>
    private void fillMaterial(EstMatPart[] to, ArrayList data, int beginIndex)
    {
      int count = data.Count;
      if (count == 0) return;
      List<EstMatPart> sortList = new List<EstMatPart>();
      for (int i = 0; i < count; i++)
      {
        EstMatPart part = new EstMatPart();
        object content = data[i];
        if (content is fo.ItemsMaterial)
          fillMaterial(part, (fo.ItemsMaterial)content, 0);
        else if (content is fo.ProfileAssortment)
          fillMaterial(part, (fo.ProfileAssortment)content);
        sortList.Add(part);
      }
      // The unsorted snapshot keeps each row at its source index, so after sorting, the reference
      // search below can tell which source entry a sorted row came from.
      EstMatPart[] unsorted = sortList.ToArray();
      sortList.Sort(new EstimateMaterialComparer());
      // The source list takes the row order, so a position inside the block is also the list index.
      object[] source = data.ToArray();
      for (int i = 0; i < count; i++)
      {
        int index = beginIndex + i;
        to[index] = sortList[i];
        // Each row is a distinct new object, so ReferenceEquals matches exactly one k; the search
        // makes this loop quadratic in the list count.
        for (int k = 0; k < count; k++)
          if (ReferenceEquals(unsorted[k], sortList[i]))
            data[i] = source[k];
      }
      sortList = null;
    }

    //---
    /// <summary>
    /// Расчет стоимости материала из списков m_materialCore и т.д 
    /// </summary>
    /// <param name="list"></param>
    /// <returns>Стоимость/Цена материала </returns>
    private double calcListPrice(ArrayList list)
    {
      // Sums costs over items, assortments and operations, and zeroes each countSum it reads, so a
      // second call over the same objects yields 0 for them. Item cost is countSum times price
      // times overdraft koeff, divided by the exchange when a currency is set: 4 times 25 times
      // 1.2 is 120, or 40 at exchange 3. Operation cost has no koeff. A null or empty list, and
      // entries of other types, add nothing.
      double calc = 0;
      if (list != null && list.Count > 0)
      {
        for (int i = 0; i < list.Count; i++)
        {
          object obj = list[i];
          fo.ItemsMaterial itmat = obj as fo.ItemsMaterial;
          fo.material.OperationProp oper = obj as fo.material.OperationProp;
          fo.ProfileAssortment its = obj as fo.ProfileAssortment;
          if (itmat != null)
          {
            fo.Material mat = itmat._material;
            if (mat != null)
            {
              if (mat.m_matProp != null)
              {
                double price = (mat.m_matProp.countSum * mat.m_matProp.price) * mat.m_matProp.overdraft_koef;
                if (mat.m_matProp.currency != null)  price /= mat.m_matProp.currency.exchange;
                calc += price;
                // Сбросим 
                mat.m_matProp.countSum = 0;
              }
            }
          }
          else if (its != null)
          {
            if (its != null)
            {
              if (its.Assortment != null)
              {
                double price = (its.Assortment.countSum * its.Assortment.Price) * its.Assortment.OverdraftKoef;
                if (its.Assortment.Currency != null)  price /= its.Assortment.Currency.exchange;
                calc += price;
                // Сбросим 
                its.Assortment.countSum = 0;
              }
            }
          }
          else if (oper != null)
          {
            if (oper != null)
            {
              double price = oper.countSum * oper.price;
              if (oper.currency != null) price /= oper.currency.exchange;
              calc += price;
              oper.countSum = 0;
            }
          }
        }
      }
      return calc;
    }
    /// <summary>
    /// Цена по общим спецификационным покупным объектам 
    /// </summary>
    /// <param name="bnd"></param>
    /// <param name="oc"></param>
    /// <returns></returns>
    private double calcCommonBinding(fo.CommonBinding[] bnd, fo.util.ObjectCreator oc)
    {
      // Adds price times usedCount for each binding, divided by its exchange when it has a
      // currency, then zeroes usedCount. For example, price 30, count 2 and exchange 1.5 give 40.
      // A null array gives 0.
      double calc = 0;
      if (bnd != null)
      {
        for (int i = 0; i < bnd.Length; i++)
        {
          fo.CommonBinding bind = bnd[i];
          // Так как считаем в рублях - используем только оьъект не в дополнительной валюте. 
          double price = bind.price * bind.usedCount;
          if (bind.currency != null) price /= bind.currency.exchange;
          calc += price;
          bind.usedCount = 0;
        }
      }
      return calc;
    }

    /// <summary>
    /// Пересчет цены по текущему объекту покупки 
    /// </summary>
    /// <param name="bnd">Покупка</param>
    private double calcCurrentBinding(fo.CommonBinding bnd)
    {
      // Returns 0 unless the binding has a currency. Otherwise it rebuilds the object whose id is
      // the binding's first object id, recalculates it, and sums the eleven category totals, each
      // already divided by its own exchange. The sum is then multiplied by the binding's exchange,
      // so a sum of 50 at exchange 2 returns 100.
      double calc = 0;
      if (bnd != null && bnd.currency != null)
      {
        double exchange = bnd.currency.exchange;
        //--- Заново запачнём расчет детали с идентификатором 
        int id = bnd._objID[0]; 
        // сбросим деактуальные списки покупных (т.к. ранее обсчитанных)
        cleaObjectLists();

        // The object lists and solid bindings are cleared first so that objectsCollector fills
        // them only with parts of this object.
        _solidBinding.Clear(); 
        objectsCollector(id);
        
        fo.util.ObjectCreator oc = getObjectCreator(true);
        oc.clearBndSrc(); // Здесь все делается заново (объекты уже созданы)
        calculateBoards(oc);                                          //  Расчет мебельных плит
        // Переназначим списки покупных, т.к. если запуск обычного расчета, то из пула возьмем не эти покупные 
        oc.createProfile(ProfileList.ToArray(), true); ProfileList.Clear();                              // Расчет профилей
        oc.createAxisSym(StepCilinderList.ToArray(), true); StepCilinderList.Clear();                     // Расчет Ступенчатых цилиндров
        oc.createAxisSym(ScrewList.ToArray(), true); ScrewList.Clear();
        oc.createUserBnd(UserBindingList.ToArray(), true); UserBindingList.Clear(); // Расчет Пользовательских покупных объектов
        oc.createFastAng(FasteningAngleList.ToArray(), true); FasteningAngleList.Clear(); // Расчет Угловых креплений 
        oc.createOperationList();
        // Добавим отдельно обработанные солид операции 
        // =============================================
        oc.addSolidOperationToList(_solidBinding);
        //--- Подсчитаем цену 
        EstimateData currEstData = new EstimateData();
        // Fills the category lists of a fresh EstimateData from the object creator. Each sum below
        // reads these lists and zeroes the counts it reads.
        currEstData.fillEstimateData(oc, 1);
        // Подсчитаем стоимость 
        // 1. Цена по Плитному мат-лу 
        calc += calcListPrice(currEstData.m_materialCore); // Не лицевой мат-л (плитный)
        // 2. Лицевой мат-л 
        calc += calcListPrice(currEstData.m_materialFace);
        // 3. Сортомент (мебельные плиты)
        calc += calcListPrice(currEstData.m_assortment);
        // 4. Покупные материалы (петли, направляющие)
        calc += calcListPrice(currEstData.m_materialAcc);
        // 5. Мат-л к кромке 
        calc += calcListPrice(currEstData.m_materialEdge);
        // 6. Профильный материал 
        calc += calcListPrice(currEstData.m_materialProf);
        // 7. Мат-л для профильной обклейки 
        calc += calcListPrice(currEstData.m_materialProfCover);
        // 8. Общей покупка 
        calc += calcCommonBinding(currEstData.m_bnd, oc);
        // 9. Комплектующие 
        calc += calcCommonBinding(currEstData.m_cBnd, oc);
        // 10. Модифицированные 
        calc += calcCommonBinding(currEstData.m_modBnd, oc);
        // 11. Операции. 
        calc += calcListPrice(currEstData.m_operation);
        //---
        return calc * exchange;
      }
      return calc;
    }

    /// <summary>
    /// Fills a row from a purchased binding. The koeff shows 1 plus the binding's extra, but count
    /// and sumPrice are taken unscaled from usedCount and priceSum.
    /// </summary>
    private void fillBinding(EstMatPart to, fo.CommonBinding bnd)
    {
      to._name = bnd.Name;
      to._binding = bnd;
      to.path = bnd._path;
      to.code = bnd.code;
      to.measure = fo.material.MeasureUnits.getMeasureUnitsText((int)fo.material.MeasureUnits.PIECE);
      to.calcCount = bnd.usedCount;
      to.koeff = 1 + bnd.extra;
      to.count = bnd.usedCount;
      to.price = bnd.price;
      to.sumPrice = bnd.priceSum;

      if (!_disassembly) // В разобранном режиме берется только оригинальная цена 
      {
        // Перерасчет стоимости по текущей конфигурации объекта
        if (!_lockPrice) // Выполняется только если цена не lock'нута  
        {
          if (bnd._objID[0] != -1) // В старом - нужен индекс > -1
          {
            // Repricing replaces price and sets sumPrice to count times price: price 100 and count
            // 3 give 300, and with exchange 2 curPrice is then 150.
            to.price = calcCurrentBinding(bnd);
            to.sumPrice = to.count * to.price;
          }
        }
      }
      
      if (bnd.currency != null)
      {
        to.currency = bnd.currency.indication;
        to.curPrice = to.sumPrice / bnd.currency.exchange;
      }
      else
      {
        to.currency = m_mainCurrency.indication;
        to.curPrice = to.sumPrice;
      }
      if (double.IsNaN(to.curPrice))
        to.curPrice = 0;
      to.produser = bnd.produser;
      to.comment = bnd.comment;
      to.existInBank = bnd.existInBank;

    }
    /// <summary>
    /// Works like the single-row fillBinding, but koeff is the markup m_modPriceMarkup, and both
    /// price and priceSum are multiplied by it.
    /// </summary>
    private void fillModified(EstMatPart to, fo.CommonBinding bnd)
    {
      to._name = bnd.Name;
      to.path = bnd._path;
      to.code = bnd.code;
      to.measure = fo.material.MeasureUnits.getMeasureUnitsText((int)fo.material.MeasureUnits.PIECE);
      to.calcCount = bnd.usedCount;
      to.koeff = m_modPriceMarkup;
      to.count = bnd.usedCount;
      to.price = bnd.price * to.koeff;
      to.sumPrice = bnd.priceSum * to.koeff;

      if (!_disassembly) // В разобранном режиме берется только оригинальная цена 
      {
        // Перерасчет стоимости по текущей конфигурации объекта
        if (!_lockPrice) // Выполняется только если цена не lock'нута  
        {
          // When repriced, price is the calcCurrentBinding result times 1 plus extra, and sumPrice
          // multiplies that by the number of object ids: 40 with extra 0.25 is 50, and 3 ids give
          // 150.
          to.price = calcCurrentBinding(bnd);
          to.price = to.price * (1 + bnd.extra); 
          to.sumPrice = bnd._objID.Count * to.price;
        }
      }

      if (bnd.currency != null)
      {
        to.currency = bnd.currency.indication;
        to.curPrice = to.sumPrice / bnd.currency.exchange;
      }
      else
      {
        to.currency = m_mainCurrency.indication;
        to.curPrice = to.sumPrice;
      }
      if (double.IsNaN(to.curPrice))
        to.curPrice = 0;
      to.produser = bnd.produser;
      to.comment = bnd.comment;
      to.existInBank = bnd.existInBank;

    }
    /// <summary>
    /// Writes binding rows after the material blocks in three groups: non-HOLE bindings,
    /// componentry, then modified items. Each group is sorted alone, so the groups stay contiguous.
    /// Their sizes equal getEstBindingCount, getComponentryCount and getModCount, which fillData
    /// used to size m_estMat and which the delete methods use as offsets.
    /// </summary>
    private void fillBinding(EstMatPart[] to, int beginIndex)
    {
      List<EstMatPart> sortList = new List<EstMatPart>();
      //---
      if (m_estData.m_bnd != null && m_estData.m_bnd.Length > 0)
      {
        List<EstMatPart> list = new List<EstMatPart>();
        for (int i = 0; i < m_estData.m_bnd.Length; i++)
          if (m_estData.m_bnd[i].type != fo.BindingType.HOLE)
          {
            EstMatPart part = new EstMatPart();
            fillBinding(part, m_estData.m_bnd[i]);
            list.Add(part);
          }
        list.Sort(new EstimateMaterialComparer());
        sortList.AddRange(list);
      }
      //---
      if (m_estData.m_cBnd != null && m_estData.m_cBnd.Length > 0)
      {
        List<EstMatPart> list = new List<EstMatPart>();
        for (int i = 0; i < m_estData.m_cBnd.Length; i++)
        {
          EstMatPart part = new EstMatPart();
          fillBinding(part, m_estData.m_cBnd[i]);
          list.Add(part);
        }
        list.Sort(new EstimateMaterialComparer());
        sortList.AddRange(list);
      }
      //---
      if (m_estData.m_modBnd != null && m_estData.m_modBnd.Length > 0)
      {
        List<EstMatPart> list = new List<EstMatPart>();
        for (int i = 0; i < m_estData.m_modBnd.Length; i++)
        {
          EstMatPart part = new EstMatPart();
          fillModified(part, m_estData.m_modBnd[i]);
          list.Add(part);
        }
        list.Sort(new EstimateMaterialComparer());
        sortList.AddRange(list);
      }
      //---
      int index = beginIndex;
      for (int i = 0; i < sortList.Count; i++)
      {
        to[index++] = sortList[i];
      }
      sortList = null;
    }
    /// <summary>
    /// Time is the operation's countSum, and sumPrice is countSum times price. The row's percent,
    /// carried over by fillData, raises the price: sumPrice 200 with percent 15 gives percentPrice
    /// 230, and curPrice 115 when the exchange is 2.
    /// </summary>
    private void fillOperation(EstWork to, fo.material.OperationProp from)
    {
      to.name = from.Name;
      to.code = from.code;
      to.mainMeassure = fo.material.MeasureUnits.getMainMeasure(from.measure);
      to.time = from.countSum;
      to.price = from.price;
      to.sumPrice = from.countSum * from.price;
      if (from.currency == null)
      {
        to.currency = m_mainCurrency.indication;
        to.percentPrice = to.sumPrice * (((to.percent / 100) + 1));
        to.curPrice = to.percentPrice;
      }
      else
      {
        to.currency = from.currency.indication;
        to.percentPrice = to.sumPrice * ((to.percent / 100) + 1);
        to.curPrice = to.percentPrice / from.currency.exchange;
      }
      if (double.IsNaN(to.curPrice))
        to.curPrice = 0;
      to.comment = from.comments;
    }


    /// <summary>
    /// Counts the non-HOLE bindings, which is the size of the first binding group; a null array
    /// gives 0.
    /// </summary>
    private int getEstBindingCount()
    {
      int calc = 0;
      if (m_estData.m_bnd == null)
        return calc;
      for (int i = 0; i < m_estData.m_bnd.Length; i++)
        if (m_estData.m_bnd[i].type != fo.BindingType.HOLE)
          calc++;
      return calc;
    }
    /// <summary>
    /// Null arrays count as 0 here and in getModCount, so fillData can add the sizes without
    /// checks.
    /// </summary>
    private int getComponentryCount()
    {
      if (m_estData.m_cBnd == null) return 0;
      return m_estData.m_cBnd.Length;
    }
    private int getModCount()
    {
      if (m_estData.m_modBnd == null) return 0;
      return m_estData.m_modBnd.Length;
    }


    /// <summary>
    /// Назначаем имена колонкам для материалов 
    /// </summary>
    private void prepareMaterialListView()
    {
      // Seven columns always appear: number, designation, unit, calculated count, overdraft koeff,
      // summed count and main price, and each flag adds one. This count must equal the number of
      // headers written below, or the ++i writes run past the array.
      int column = 7; // обязательные колонки
      if (_showCode) column++;
      if (_showOriginalCurrency) column++; ;
      if (_showProduser) column++;
      if (_showComment) column++;
      if (_showPricePerUnit) column++;
      //---
      ColumnHeader[] columnHeaders = new ColumnHeader[column];
      int i;
      for (i = 0; i < column; i++)
        columnHeaders[i] = new ColumnHeader();

      // Headers are written in display order. Optional columns sit between fixed ones, so i
      // advances only when a column is present.
      i = 0;
      columnHeaders[i].Text = foStrings.ID_NUMBER;
      columnHeaders[++i].Text = foStrings.ID_DESIGNATION;
      if (_showCode)
        columnHeaders[++i].Text = foStrings.IDS_CODE;
      columnHeaders[++i].Text = foStrings.ID_MESUNIT;
      columnHeaders[++i].Text = foStrings.ID_CALCCOUNT;
      columnHeaders[++i].Text = foStrings.ID_KOEFOVER;
      columnHeaders[++i].Text = foStrings.ID_SUMCOUNT;
      if (_showPricePerUnit)
        columnHeaders[++i].Text = foStrings.ID_ONEPRICE;
      if (_showOriginalCurrency)
        columnHeaders[++i].Text = foStrings.ID_PRICE_INIT_CURRENCY;
      columnHeaders[++i].Text = foStrings.ID_PRICEMAIN;
      if (_showProduser)
        columnHeaders[++i].Text = foStrings.ID_PRODUCER;
      if (_showComment)
        columnHeaders[++i].Text = foStrings.ID_COMMENT;
      //---
      lVMat.Columns.Clear();
      lVMat.Columns.AddRange(columnHeaders);
    }
    /// <summary>
    /// Назначаем имена колонкам для операций 
    /// </summary>
    private void prepareWorkListView()
    {
      // Four columns always appear: number, designation, calculated count and main price.
      // _showExtra adds two (percent and percent price), and each other flag adds one.
      int column = 4;
      if (_showCode) column++;
      if (_showExtra) column += 2;
      if (_showJobUnits) column++;
      if (_showPricePerUnit) column++;
      if (_showOriginalCurrency) column++;
      if (_showComment) column++;
      //---
      ColumnHeader[] columnHeaders = new ColumnHeader[column];
      int i;
      for (i = 0; i < columnHeaders.Length; i++)
        columnHeaders[i] = new ColumnHeader();
      //Text
      i = 0;
      columnHeaders[i].Text = foStrings.ID_NUMBER;
      columnHeaders[++i].Text = foStrings.ID_DESIGNATION;
      if (_showCode)
        columnHeaders[++i].Text = foStrings.IDS_CODE;
      if (_showJobUnits)
        columnHeaders[++i].Text = foStrings.ID_MESUNIT;
      columnHeaders[++i].Text = foStrings.ID_CALCCOUNT;
      if (_showPricePerUnit)
        columnHeaders[++i].Text = foStrings.ID_ONEPRICE;
      if (_showOriginalCurrency)
        columnHeaders[++i].Text = foStrings.ID_PRICE_INIT_CURRENCY;
      if (_showExtra)
      {
        columnHeaders[++i].Text = foStrings.ID_PERCENT;
        columnHeaders[++i].Text = foStrings.ID_PRICEPERCENT;
      }
      columnHeaders[++i].Text = foStrings.ID_PRICEMAIN;
      if (_showComment)
        columnHeaders[++i].Text = foStrings.ID_COMMENT; ;
      //---
      lVWork.Columns.Clear();
      lVWork.Columns.AddRange(columnHeaders);

    }

    /// <summary>
    /// True when both arrays have the same length and equal strings at each position, so two empty
    /// paths match.
    /// </summary>
    private bool ComparePath(string[] p0, string[] p1)
    {
      if (p0.Length != p1.Length) return false;
      int total = p0.Length;
      for (int i = 0; i < total; i++)
        if (p0[i] != p1[i]) return false;
      return true;
    }


    /// <summary>
    /// Returns the first Material or ProfileAssortment whose name and path equal the row's, or
    /// null. For an assortment the name comes from its Assortment, and entries of other types are
    /// ignored.
    /// </summary>
    private fo.FurObjectMat testList(ArrayList list, EstMatPart find)
    {
      for (int i = 0; i < list.Count; i++)
      {
        object obj = list[i];
        fo.Material mat = obj as fo.Material;
        if (mat != null)
        {
          if (mat.m_name == find._name && ComparePath(mat.m_path, find.path))
            return mat;
        }
        else
        {
          fo.ProfileAssortment ass = obj as fo.ProfileAssortment;
          if (ass != null)
          {
            if (ass.Assortment.Name == find._name && ComparePath(ass.m_path, find.path))
              return ass;
          }
        }
      }
      return null;
    }
    /// <summary>
    /// Подход "в лоб"
    /// </summary>
    /// <param name="find"></param>
    /// <returns></returns>
    private fo.FurObjectMat getFurMat(EstMatPart find)
    {
      // Searches core, face, edge, assortment, profile, profile cover, then accessory lists and
      // returns the first match, so a name and path found in two lists resolve to the earlier
      // list.
      fo.FurObjectMat rez;
      //---
      rez = testList(m_estData.m_materialCore, find);
      if (rez != null)
        return rez;
      //---
      rez = testList(m_estData.m_materialFace, find);
      if (rez != null)
        return rez;
      //---
      rez = testList(m_estData.m_materialEdge, find);
      if (rez != null)
        return rez;
      //---
      rez = testList(m_estData.m_assortment, find);
      if (rez != null)
        return rez;
      //---
      rez = testList(m_estData.m_materialProf, find);
      if (rez != null)
        return rez;
      //---
      rez = testList(m_estData.m_materialProfCover, find);
      if (rez != null)
        return rez;
      //---
      rez = testList(m_estData.m_materialAcc, find);
      return rez;
    }
    /// <summary>
    /// Maps a flat row index to a source entry by subtracting block sizes in the order fillData
    /// lays them out. Example: with core 3 and face 2, index 4 skips core and returns face[1]. An
    /// index past the seven material blocks, which is a binding row, gives null.
    /// </summary>
    private fo.FurObjectMat getFurMatByIdx(int idx)
    {
      if (idx < m_coreMaterialCount)
        return (fo.FurObjectMat)m_estData.m_materialCore[idx];
      idx -= m_coreMaterialCount;
      if (idx < m_faceMaterialCount)
        return (fo.FurObjectMat)m_estData.m_materialFace[idx];
      idx -= m_faceMaterialCount;
      if (idx < m_edgeMaterialCount)
        return (fo.FurObjectMat)m_estData.m_materialEdge[idx];
      idx -= m_edgeMaterialCount;
      if (idx < m_assortmentCount)
        return (fo.FurObjectMat)m_estData.m_assortment[idx];
      idx -= m_assortmentCount;
      if (idx < m_profMaterialCount)
        return (fo.FurObjectMat)m_estData.m_materialProf[idx];
      idx -= m_profMaterialCount;
      if (idx < m_profCoverMaterialCount)
        return (fo.FurObjectMat)m_estData.m_materialProfCover[idx];
      idx -= m_profCoverMaterialCount;
      if (idx < m_accMaterialCount)
        return (fo.FurObjectMat)m_estData.m_materialAcc[idx];
      return null;
    }
    /// <summary>
    /// The sum is the index of the first binding row in m_estMat.
    /// </summary>
    private int getFurObjMatCount()
    {
      int total = m_coreMaterialCount + m_faceMaterialCount + m_edgeMaterialCount + m_profMaterialCount + m_profCoverMaterialCount
        + m_assortmentCount + m_accMaterialCount;
      return total;
    }

    
    /// <summary>
    /// "Укладка" данных в рабочее пространство 
    /// </summary>
    private void fillData()
    {

      // Здест предполагается только "разбор/отображение" данных по каждому типу данных, 
      // как материал, покупка или операции. 
      // Вся суть этих типов достаточно типична, достаточно свести свойства объекта к определенному образцу, 
      // состоящему из наименования, кода, количества (действительного/используемого), цены единицы, цены общей

      // Фаза 1. Расчет колчиества плит для наполнения матриала 
      m_coreMaterialCount = m_estData.m_materialCore.Count;
      m_faceMaterialCount = m_estData.m_materialFace.Count;
      m_edgeMaterialCount = m_estData.m_materialEdge.Count;
      m_profMaterialCount = m_estData.m_materialProf.Count;
      m_profCoverMaterialCount = m_estData.m_materialProfCover.Count;
      m_assortmentCount = m_estData.m_assortment.Count;
      m_accMaterialCount = m_estData.m_materialAcc.Count;
      m_bindingCount = getEstBindingCount();
      m_componentryCount = getComponentryCount();
      m_modCount = getModCount();

      // The counts above and the fillMaterial calls below follow the same block order as
      // getFurMatByIdx and deleteMaterial, and each block starts where the previous one ends.
      int begin = 0;
      int total = getFurObjMatCount() +
        m_bindingCount +
        m_componentryCount +
        m_modCount;
      if (total > 0)
      {
        // Фаза 2. Слияние списков ДСП и позиций покупных объектов для отображения в одном диалоге 
        m_estMat = new EstMatPart[total];
        // Each call also reorders its source list to match its sorted rows, so getFurMatByIdx and
        // deleteMaterial can use a row's position inside a block as a list index.
        fillMaterial(m_estMat, m_estData.m_materialCore, begin);
        begin += m_coreMaterialCount;
        fillMaterial(m_estMat, m_estData.m_materialFace, begin);
        begin += m_faceMaterialCount;
        fillMaterial(m_estMat, m_estData.m_materialEdge, begin);
        begin += m_edgeMaterialCount;
        fillMaterial(m_estMat, m_estData.m_assortment, begin);
        begin += m_assortmentCount;
        fillMaterial(m_estMat, m_estData.m_materialProf, begin);
        begin += m_profMaterialCount;
        fillMaterial(m_estMat, m_estData.m_materialProfCover, begin);
        begin += m_profCoverMaterialCount;
        fillMaterial(m_estMat, m_estData.m_materialAcc, begin);
        begin += m_accMaterialCount;
        // Binding rows start at the sum of the material counts.
        fillBinding(m_estMat, begin);
      }
      //---
      // Fase 3.  Фиксирование тайминга (обработка механизмов (операций) покупных объектов, а также собственных)
      if (m_estWork == null || m_estWork.Length != m_estData.m_operation.Count)
      {
        m_estWork = new EstWork[m_estData.m_operation.Count];
        for (int i = 0; i < m_estData.m_operation.Count; i++) m_estWork[i] = new EstWork();
      }
      else if (m_estWork != null)
      {
        double[] costs = new double[m_estWork.Length];
        for (int i = 0; i < m_estWork.Length; i++)
          costs[i] = m_estWork[i].percent;
        m_estWork = new EstWork[m_estData.m_operation.Count];
        for (int i = 0; i < m_estData.m_operation.Count; i++) m_estWork[i] = new EstWork();
        for (int i = 0; i < Math.Min(m_estWork.Length, costs.Length); i++)
          m_estWork[i].percent = costs[i];
      }
      // Operation i fills row i, so m_estWork keeps m_operation's order, which deleteOperation
      // relies on when it removes the same index from both.
      for (int i = 0; i < m_estData.m_operation.Count; i++)
      {
        fo.material.OperationProp prop = (fo.material.OperationProp)m_estData.m_operation[i];
        fillOperation(m_estWork[i], prop); // Фиксируем данные в обработанном списке
      }
      // Fase 4. Принятие подсчитанных данных m_estWork и m_estMat -> в UserInterface (ListView)
      copyDataToView();
    }

    
    /// <summary>
    /// Выбор объекта покупки по оригинальному списку объекта 
    /// по номеру строки (например получили номер выделенной строки из listView)
    /// </summary>
    private fo.CommonBinding getEstimateBinding(int idx)
    {
      // idx counts only non-HOLE bindings in m_bnd order; an idx past them gives null.
      int j = -1;
      for (int i = 0; i < m_estData.m_bnd.Length; i++)
        if (m_estData.m_bnd[i].type != fo.BindingType.HOLE)
        {
          j++;
          if (j == idx)
            return m_estData.m_bnd[i];
        }
      return null;
    }
    /// <summary>
    /// countSum is zeroed before the operation leaves the list. The row array shrinks by one and
    /// keeps its order, and it becomes null when its last row is removed.
    /// </summary>
    private void deleteOperation(int index)
    {
      ((fo.material.OperationProp)m_estData.m_operation[index]).countSum = 0;
      m_estData.m_operation.RemoveAt(index);
      // ---
      EstWork[] temp;
      if (m_estWork.Length - 1 > 0)
        temp = new EstWork[m_estWork.Length - 1];
      else
        temp = null;
      for (int i = 0; i < index; i++) temp[i] = m_estWork[i];
      for (int i = index + 1; i < m_estWork.Length; i++) temp[i - 1] = m_estWork[i];
      m_estWork = temp;
    }
    /// <summary>
    /// index is a position among non-HOLE bindings, and beforeCount is the number of rows before
    /// the binding group in m_estMat. The loop turns index into a position in m_bnd: for [A, HOLE,
    /// B] and index 1, j reaches 1 at i 2, so B has its usedCount and priceSum zeroed and is
    /// removed.
    /// </summary>
    private void deleteBinding(int index, int beforeCount)
    {
      int ridx = index; // сохраним индекс удаляемого объекта  
      fo.CommonBinding[] temp = null;
      // m_bnd becomes null when its last binding is removed.
      if (m_estData.m_bnd.Length - 1 > 0)
        temp = new fo.CommonBinding[m_estData.m_bnd.Length - 1];
      int j = -1;
      for (int i = 0; i < m_estData.m_bnd.Length; i++)
      {
        if (m_estData.m_bnd[i].type != fo.BindingType.HOLE)
        {
          j++;
        }
        if (j == ridx)
        {
          ridx = i;
          m_estData.m_bnd[ridx].usedCount = 0;
          m_estData.m_bnd[ridx].priceSum = 0d;
          break;
        }
      }
      for (int i = 0; i < ridx; i++) temp[i] = m_estData.m_bnd[i];
      for (int i = ridx + 1; i < m_estData.m_bnd.Length; i++) temp[i - 1] = m_estData.m_bnd[i];
      m_estData.m_bnd = temp;
      // ---
      index = index + beforeCount;
      EstMatPart[] t = new EstMatPart[m_estMat.Length - 1];
      for (int i = 0; i < index; i++)
        t[i] = m_estMat[i];
      for (int i = index + 1; i < m_estMat.Length; i++)
        t[i - 1] = m_estMat[i];
      m_estMat = t;
      m_bindingCount--;
    }
    /// <summary>
    /// Removes the componentry at index from m_cBnd, which becomes null when emptied, and removes
    /// its row at index plus beforeCount from m_estMat.
    /// </summary>
    private void deleteComponentry(int index, int beforeCount)
    {
      fo.CommonBinding[] temp = null;
      int num = m_estData.m_cBnd.Length - 1;
      if (num > 0)
      {
        temp = new fo.CommonBinding[num];
        for (int i = 0; i < index; i++) temp[i] = m_estData.m_cBnd[i];
        for (int i = index + 1; i < m_estData.m_cBnd.Length; i++) temp[i - 1] = m_estData.m_cBnd[i];
      }
      m_estData.m_cBnd = temp;
      // ---
      index = index + beforeCount;
      EstMatPart[] t = new EstMatPart[m_estMat.Length - 1];
      for (int i = 0; i < index; i++)
        t[i] = m_estMat[i];
      for (int i = index + 1; i < m_estMat.Length; i++)
        t[i - 1] = m_estMat[i];
      m_estMat = t;
      m_componentryCount--;
    }
    /// <summary>
    /// Same steps as deleteComponentry for m_modBnd, which becomes null when emptied; m_modCount is
    /// lowered so the group size stays right.
    /// </summary>
    private void deleteModified(int index, int beforeCount)
    {
      fo.CommonBinding[] temp = null;
      if (m_estData.m_modBnd.Length - 1 > 0)
        temp = new fo.CommonBinding[m_estData.m_modBnd.Length - 1];
      for (int i = 0; i < index; i++) temp[i] = m_estData.m_modBnd[i];
      for (int i = index + 1; i < m_estData.m_modBnd.Length; i++) temp[i - 1] = m_estData.m_modBnd[i];
      m_estData.m_modBnd = temp;
      // ---
      index = index + beforeCount;
      EstMatPart[] t = new EstMatPart[m_estMat.Length - 1];
      for (int i = 0; i < index; i++)
        t[i] = m_estMat[i];
      for (int i = index + 1; i < m_estMat.Length; i++)
        t[i - 1] = m_estMat[i];
      m_estMat = t;
      m_modCount--;
    }
    /// <summary>
    /// Удалим материал смех чтобы и объект изменилться в файле FurnitureMain
    /// </summary>
    /// <param name="deleted">объект обертка, строка Estimate</param>
    private fo.FurObjectMat deleteMaterial(EstMatPart deleted)
    {
      // Removes the row for which deleted.Equals is true from m_estMat, and removes the source
      // entry at the same place from its list using the block walk of getFurMatByIdx. First the
      // row's count and sumPrice are written into the row's material as countSum and priceSum.
      // Returns null when the row lies in the binding groups.
      if (deleted == null) return null;
      // result receives the written-back totals, while the returned value comes from the source
      // list entry.
      fo.FurObjectMat result = deleted._material;
      fo.FurObjectMat deleting = null;
      EstMatPart[] temp = new EstMatPart[m_estMat.Length - 1];
      int j = 0;
      int mPos = -1;
      for (int i = 0; i < m_estMat.Length; i++)
      {
        if (deleted.Equals(m_estMat[i]))
        {
          if (deleted._material != null)
          {
            result.countSum = m_estMat[i].count;
            result.priceSum = m_estMat[i].sumPrice;
          }
          mPos = i;
        }
        else
          temp[j++] = m_estMat[i];
      }
      if (mPos < 0)
        return null;
      m_estMat = temp;
      //---
      fo.ItemsMaterial t;
      if (mPos < m_coreMaterialCount)
      {
        m_coreMaterialCount--;
        t = (fo.ItemsMaterial)m_estData.m_materialCore[mPos];
        if (t != null) deleting = t._material;
        m_estData.m_materialCore.RemoveAt(mPos);
        return deleting;
      }
      mPos -= m_coreMaterialCount;
      if (mPos < m_faceMaterialCount)
      {
        m_faceMaterialCount--;
        t = (fo.ItemsMaterial)m_estData.m_materialFace[mPos];
        if (t != null) deleting = t._material;
        m_estData.m_materialFace.RemoveAt(mPos);
        return deleting;
      }
      mPos -= m_faceMaterialCount;
      if (mPos < m_edgeMaterialCount)
      {
        m_edgeMaterialCount--;
        t = (fo.ItemsMaterial)m_estData.m_materialEdge[mPos];
        if (t != null) deleting = t._material;
        m_estData.m_materialEdge.RemoveAt(mPos);
        return deleting;
      }
      mPos -= m_edgeMaterialCount;
      if (mPos < m_assortmentCount)
      {
        m_assortmentCount--;
        // Assortment entries are returned as they are; the other lists hold items whose _material
        // is returned.
        deleting = (fo.FurObjectMat)m_estData.m_assortment[mPos];
        m_estData.m_assortment.RemoveAt(mPos);
        return deleting;
      }
      mPos -= m_assortmentCount;
      if (mPos < m_profMaterialCount)
      {
        m_profMaterialCount--;
        t = (fo.ItemsMaterial)m_estData.m_materialProf[mPos];
        if (t != null) deleting = t._material;
        m_estData.m_materialProf.RemoveAt(mPos);
        return deleting;
      }
      mPos -= m_profMaterialCount;
      if (mPos < m_profCoverMaterialCount)
      {
        m_profCoverMaterialCount--;
        t = (fo.ItemsMaterial)m_estData.m_materialProfCover[mPos];
        if (t != null) deleting = t._material;
        m_estData.m_materialProfCover.RemoveAt(mPos);
        return deleting;
      }
      mPos -= m_profCoverMaterialCount;
      if (mPos < m_accMaterialCount)
      {
        m_accMaterialCount--;
        t = (fo.ItemsMaterial)m_estData.m_materialAcc[mPos];
        if (t != null) deleting = t._material;
        m_estData.m_materialAcc.RemoveAt(mPos);
        return deleting;
      }
      return null;
    }
  }
}
