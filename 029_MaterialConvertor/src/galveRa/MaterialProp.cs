using System;
using System.Collections.Generic;

namespace galveRa {
  /// <summary>
  /// Keeps information about material - list of names, textures, etc
  /// </summary>
  public class MaterialProp : ListObject {
    /// <summary>
    /// Kinds of material, numbered as the bins of the material tree (MatConst).
    /// </summary>
    public enum MaterialTypes {
      MP_CORE = MatConst.MAT_BOARD_INDEX,
      MP_FACE = MatConst.MAT_PLANE_INDEX,
      MP_EDGE = MatConst.MAT_EDGE_INDEX,
      MP_ASSORTMENT = MatConst.MAT_ASSORTMENT_INDEX,
      MP_CORE_ACCESSORY = MatConst.MAT_ACCESSORYMAT_INDEX,
      MP_PROFILE = MatConst.MAT_PROFILE_INDEX,
      MP_PROFILE_COVER = MatConst.MAT_PROFILE_COVERING_INDEX,
      MP_SALON = MatConst.MAT_SALON_INDEX
    }

    /// <summary>
    /// Units a material is priced in: running (edges) or square (boards, the default 2).
    /// </summary>
    public enum MatMeasureTypes {
      MMT_INCH = 1,
      MMT_FEET = 2
    }

    #region Fields
    /// <summary>
    /// Defaults for a new material: 100 by 100 with thickness 16, density 1.
    /// </summary>
    public string code = "xxx xxx xx";
    public int type;                         /* material type - текстура
base (доска) crossbar (планка?) plane (плита) edge		(кромка) название*/
    public int measure = 2;   /* unit of measurement - еденица измерения*/
    public ListObject producer;
    /* производитель - строка типа НАЗВАНИЕ_ПРОИЗВОДИТЕЛЯ */
    public double price;
    /* цена по еденице измерения - все цены в прайсах относятся
к еденице материала - то есть если материал в миллиметрах то цена - 
за миллиметр - если в тоннаже - то за тонну - это нужно, чтобы
полуавтоматически определять (происходит при выборе) места обшивки и их
длины. Если еденица измерения - квадратные метры - то цена за квадратный
метр - учитывается толщина (это важно) */
    public CurrencyProp currency;              /* currency */
    public double _a = 100.0;                    /* длина */
    public double _b = 100.0;                   /* ширина */
    public double _t = 16.0;               /* толщина */
    public double density = 1.0;             /* плотность (вес) */
    public VisualProp face;                /* Лицевая сторона всегда показывается при отображений материала на схеме */
    public VisualProp back;                /* обратная сторона - отражается на схеме, когда отражение материала */
    public VisualProp edge;                /* параметры кромки - при изменениях этих параметров в диалоге создания (редактирования) материала - автоматически меняются текструры кромки на схеме - без проигрывом по времени */
    public bool texture_enabled = true;                 /* есть признак - как строить текстуру - либо размерами в мм - либо  текстурами - приходит название - подчитывает сразу все размеры
Бывает так, что почему то начинают в материале использовать и то и другое
 */
    public string comments = string.Empty;                   /* комментарии */

	// Вспомогательные материалы
	public List<AccMaterialProp> accessoryMat = new List<AccMaterialProp>();
	// Операции над материалом
	public List<AccOperationProp> operation = new List<AccOperationProp>();
	// Етот материал можно перекроить с перерасходом?
	public double overdraft_koef = 1;
    #endregion

    #region Methods
    public MaterialProp()
        : base("DEFAULT") {
      face = new VisualProp();
      back = new VisualProp();
      edge = new VisualProp();
    }

    /// <summary>
    /// Creates a copy of the supplied material prop
    /// </summary>
    /// <param name="mp"></param>
    public MaterialProp(MaterialProp mp) {
      // Copying goes through copyFrom, starting from the field initialisers. The accessory and
      // operation lists therefore start empty before they are filled.
      copyFrom(mp);
    }

    /// <summary>
    /// Copies a material prop from the other one
    /// </summary>
    /// <param name="other"></param>
    public override void copyFrom(ListObject other) {
      base.copyFrom(other);

      if (other is MaterialProp) {
        var mp = (MaterialProp)other;

        type = mp.type;
        code = mp.code != null ? String.Copy(mp.code) : String.Empty;
        // Producer and currency are assigned by reference, so the copy points to the same objects
        // as the source.
        producer = mp.producer != null ? mp.producer : null;
        price = mp.price;
        currency = mp.currency;
        measure = mp.measure;
        _a = mp._a;
        _b = mp._b;
        _t = mp._t;
        density = mp.density;
        texture_enabled = mp.texture_enabled;
        comments = mp.comments != null ? String.Copy(mp.comments) : String.Empty;

        face = mp.face;
        back = mp.back;
        edge = mp.edge;

        /* Добавление вспомогательных материалов */
        if (mp.accessoryMat != null && mp.accessoryMat.Count > 0) {
          // The list is replaced with a new list holding the source entries, so any entries
          // already present are not kept.
          accessoryMat = new List<AccMaterialProp>(mp.accessoryMat);
        }
        else {
          accessoryMat = new List<AccMaterialProp>();
        }

        /* Добавление операций */
        if (mp.operation != null && mp.operation.Count > 0) {
          operation = new List<AccOperationProp>(mp.operation);
        }
        else {
          operation = new List<AccOperationProp>();
        }
        
        // When the source list is empty or null, the target gets a fresh empty list, so it is
        // never null after copying.
        overdraft_koef = mp.overdraft_koef;
      }
    }

    /// <summary>
    /// Copies the referenced MaterialProp
    /// </summary>
    /// <returns></returns>
    public override ListObject Copy() {
      return new MaterialProp(this);
    }
    #endregion
  }
}
