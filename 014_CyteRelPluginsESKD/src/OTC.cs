using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

using drarebex;
using CyteRel;
using CyteRel.bCAD4;
using drarebex.util;
using drarebex.util.editor;

namespace CyteRel.Plugins.ESKD
{
  [Plugin("ESKD.OTC")]
  public class OTC : bInsertObjectsTemplate
  {
    public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
    {
      bCAD.LanguageID = langID;
      // Set before the yield so the ribbon name and button caption below come from resources in
      // the langID culture; this runs only on enumeration.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

      yield return new ToolUIEnrty(bcadVers.Standard, //Определяет номер версии bCAD при которую работает данная версия плагина.
                                   Properties.Strings.ID_ESKD, //Имя ленты, которая собирает вертикальные кнопки.
                                   Properties.Strings.ID_ESKD, //Должно быть задано обязательно, если заданно имя контрола Category.
                                   Properties.Strings.HomotypicHoles, //Имя кнопки. Используется как в ленточной, так и в стандартной панели инструментов.
                                   Properties.Resources.OTC); // Изображение кнопки.
    }

    public override bool StartInitFunction()
    {
      AppName = drarebexStrings.HdrOTC;
      MsgErrCreateObjects = drarebexStrings.ErrCreateObjectsFailed;
      // OTCForm is built without an owner, unlike the specification form; the base call comes
      // last.
      _mainForm = new OTCForm();
      return base.StartInitFunction();
    }
  }
}
