using System.Globalization;
using System.Threading;
using System.Collections.Generic;

using drarebex;
using CyteRel.bCAD4;
using drarebex.util.editor;
using CyteRel.Plugins.ESKD.Specification;

namespace CyteRel.Plugins.ESKD
{
	[Plugin("ESKD.Specification")]
	public class bSpecification : bInsertObjectsTemplate
  {
    public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
    {
      // This is an iterator, so nothing here runs until the result is enumerated. The UI culture
      // is set first so the Properties strings below resolve for langID.
      bCAD.LanguageID = langID;
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

      yield return new ToolUIEnrty(bcadVers.Standard, //Определяет номер версии bCAD при которую работает данная версия плагина.
                                   Properties.Strings.ID_ESKD, //Имя ленты, которая собирает вертикальные кнопки.
                                   Properties.Strings.ID_ESKD, //Должно быть задано обязательно, если заданно имя контрола Category.
                                   Properties.Strings.IDS_Specification, //Имя кнопки. Используется как в ленточной, так и в стандартной панели инструментов.
                                   Properties.Resources.Specification_16x); // Изображение кнопки.
    }

    public override bool StartInitFunction()
    {
      AppName = SpecificationResource.ID_SPEC_NUM;
      MsgErrCreateObjects = drarebexStrings.ErrCreateObjectsFailed;
      _mainForm = new SpecMainForm(this, true);
      // The base result is returned unchanged.
      return base.StartInitFunction();
    }
  }
}
