using System.Collections.Generic;
using System.Drawing;

using bCutter.View;

namespace bCutter
{
	/// <summary>
	/// Печатаемый документ. Методы, которые работают с документом для вывода на печать или
	/// сохранения в pdf
	/// </summary>
    internal class DocumentPrintLayout
    {
        #region PagePrintLayout

        //Размещение документов на странице
        private class PagePrintLayout
        {
            private struct DocPos
            {
                public RectangleF _pageRect;
                public RectangleF _documentRect;
                public PrintableDocument _document;

                public DocPos(RectangleF pageRect, RectangleF docRect, PrintableDocument doc)
                {
                    _pageRect = pageRect;
                    _documentRect = docRect;
                    _document = doc;
                }
            }

            private readonly DocumentPrintLayout _layout;	//Владеющий объект
            private List<DocPos> _documents;	//Размещение документов на этой странице

            //Конструктор по умолчанию - создание пустого размещения
            public PagePrintLayout(DocumentPrintLayout layout)
            {
                _layout = layout;
                _documents = new List<DocPos>();
            }

            ///<summary>
            ///Размещение документа на странице.
            ///</summary>
            /// <param name="doc">Размещаемый документ</param>
            /// <param name="docOffset">
            /// [in] Указывает размер уже размещенных документов
            /// [out] Указывает размер уже размещенных документов с учетом текущего документа
            ///</param>
            /// <returns>
            /// true - Документ полностью размещен на странице
            /// false - Документ содержит части, которые не вошли на лист и он должен быть повторно
            /// размещен на новом листе со смещением offset
            /// </returns>
            public bool LayoutDocument(DrawingContext cntx, PrintableDocument doc, ref SizeF docOffset)
            {
                RectangleF pageRc = new RectangleF(PointF.Empty, docOffset);

                RectangleF viewRc = (RectangleF)cntx._viewRect;

                // Page number and page offset in the context are passed by reference and advance
                // as the layout proceeds.
                bool res = doc.Pagination.LayoutOnPage(viewRc, ref pageRc, docOffset, ref cntx._pageNumber, ref cntx._pageOffset);

                _documents.Add(new DocPos(viewRc, pageRc, doc));

                // The height placed on this page is added to the offset, so the next call
                // continues where this one stopped.
                docOffset.Height += pageRc.Height;

                return res;
            }

            /// <summary>
            /// Распечатать текущую страницу (*this)
            /// </summary>
			public void Print(DrawingContext cntx)
            {
                for (int i = 0; i < _documents.Count; i++)
                {
                    DocPos pos = _documents[i];
                    pos._document.PrintTo(cntx, pos._pageRect, pos._documentRect);
                }
            }
        }
        #endregion

        private List<PagePrintLayout> _pages;

        public DocumentPrintLayout()
        {
            _pages = new List<PagePrintLayout>();
        }

        public void AddDocument(DrawingContext cntx, PrintableDocument doc)
        {
            // The first document needs a page to start on; later documents continue on the last
            // existing page.
            if (_pages.Count == 0)
            {
                _pages.Add(new PagePrintLayout(this));
            }

            // Page layout is computed before the nested documents are listed, so each listed part
            // has its pagination ready.
            doc.CalcPageLayout(cntx);

            List<PrintableDocument> docList = new List<PrintableDocument>();
            doc.EnlistDocuments(docList);

            for (int i = 0; i < docList.Count; i++)
            {
                PrintableDocument currDoc = docList[i];
                // Documents whose pagination is empty get no placement, so they add no page.
                if (!currDoc.Pagination.IsEmpty)
                {
                    SizeF offset = new SizeF(0, 0);	//Смещение размещения
                    // LayoutDocument returns false while parts of the document remain; each false
                    // adds a fresh page and the same offset carries on, so a document never placed
                    // in full would add pages without end.
                    while (!_pages[_pages.Count - 1].LayoutDocument(cntx, currDoc, ref offset))
                    {
                        //Пока размещется лист, добавляем страницы
                        _pages.Add(new PagePrintLayout(this));
                    }
                }
            }

            // Pages with an index above cntx._lastPage are dropped, so _lastPage is a zero-based
            // page index; with _lastPage 2 and five pages, indices 4 and 3 go and three remain.
            for (int i = _pages.Count - 1; i > cntx._lastPage; i--)
                _pages.RemoveAt(i);
        }

        private void UpdateTitles(DrawingContext cntx, uint page)
        {
        }

        public void PrintPage(uint page, DrawingContext cntx)
        {
            UpdateTitles(cntx, page);
            // The page is a zero-based index into the kept pages; it must be below PageCount.
            _pages[(int)page].Print(cntx);
        }

        /// <summary>
        /// Получить количество страниц в документе
        /// </summary>
        public uint PageCount
        {
            get => (uint)_pages.Count;
        }
    }
}
