/*
 * Loads a sawing task from an XML file the user picks and turns its cutting tickets into a
 * numbered list of display documents, paged through with a spinner and arrow buttons. OnLoadXml
 * reads the operation and document ids straight from the stream, builds a task holding one sawing
 * operation, loads the info document from the same stream and attaches billets. It then raises
 * DelegateLoad and calls OnBegin, which ends in FillDisplayDocuments. The spinner value selects
 * entry value - 1 of _displayDocuments, and the Cut event hands the shown map to subscribers.
 * _laser, set while loading, keeps the cut button disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using bCutter.Properties;
using CyteRel.Works.Manufacturing;
using CyteRel.WinApp;
using System.IO;
using System.Xml;
using CyteRel.PDM;

namespace bCutter.View
{
    public partial class ViewControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Set only after the whole file has been read, so a cancelled dialog, a missing id or an
        /// exception before that point keeps the previous task.
        /// </summary>
        private ManufacturingTask _task;

        /// <summary>
        /// Entry n is the map shown when the spinner reads n + 1. FillDisplayDocuments clears and
        /// rebuilds it.
        /// </summary>
        private List<DisplayDocument> _displayDocuments;

        #endregion

        /// <summary>
        /// The designer leaves the spinner at 1..10000. Here it is reset to 0..0 and hidden until a
        /// file loads. Any ValueChanged raised by these resets does nothing, because
        /// OnChangeDisplayedMap ignores changes while Maximum is 0.
        /// </summary>
        public ViewControl() {
            InitializeComponent();
            this.ticketPane._ctrl = this;
            _displayDocuments = new List<DisplayDocument>();
            this.udDisplayedMap.Maximum = 0;
            this.udDisplayedMap.Minimum = 0;
            this.udDisplayedMap.Value = 0;
            this.udDisplayedMap.Visible = false;
            this.btnNextMap.Visible = false;
            this.btnPrevMap.Visible = false;
            // Stays disabled until FillDisplayDocuments enables it, and only when the loaded file
            // has no laser holes.
            this.btnCut.Enabled = false;
        }

        #region Properties

        /// <summary>
        /// Null until the first successful load.
        /// </summary>
        public ManufacturingTask Task {
            get { return _task; }
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Runs the whole load. It picks a file, parses it into a new task, stores the task, raises
        /// DelegateLoad and shows the maps. Errors are reported instead of thrown, and the cursor
        /// is restored in every case.
        /// </summary>
        private void OnLoadXml(object sender, EventArgs e)
        {
            Cursor currentCursor = this.Cursor;
            // Reset before the dialog opens, so the flag only describes the file loaded now.
            _laser = false;
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = Strings.XmlOnlyDialogFilter;
                dialog.FilterIndex = 1;
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                // если в настройках папка исходного файла недоступна то по умолчанию переход в my documents
                if (!string.IsNullOrEmpty(Settings.Default.MapsFolder) &&
                    new DirectoryInfo(Settings.Default.MapsFolder).Exists)
                {
                    dialog.InitialDirectory = Settings.Default.MapsFolder;
                }

                // Cancelling returns at once; the finally block still restores the cursor.
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                String fileName = dialog.FileName;
                ManufacturingTask newtask = new ManufacturingTask();

                // The remembered folder is saved as soon as a file is chosen, even if parsing
                // fails later.
                string strFolder = System.IO.Path.GetDirectoryName(fileName);
                if (!String.IsNullOrEmpty(strFolder))
                {
                    Settings.Default.MapsFolder = strFolder;
                    Settings.Default.Save();
                }
                Guid sawingId = typeof(ISawing).GUID;
                FileInfo fi = new FileInfo(fileName);
                // The one stream is read three times: operation id, document id, then the full
                // Load. Position is set back to 0 before each later read. Default
                // XmlReaderSettings leave the stream open when a reader is disposed, so rewinding
                // still works.
                using (Stream stream = fi.OpenRead())
                {
                    Guid taksId = Guid.NewGuid();
                    Guid operationId = ReadOperationId(stream);
                    // An empty id ends the load quietly, with no report and no change to _task.
                    if (operationId == Guid.Empty)
                        return;
                    stream.Position = 0;
                    Guid _documentId = ReadDocumentId(stream);
                    if (_documentId == Guid.Empty)
                        return;

                    // The operation gets a fresh random task id, the ISawing interface GUID as its
                    // type and the operation id read from the file.
                    WorkflowOperation operation = new WorkflowOperation(newtask, taksId, sawingId, operationId);
                    ISawing o = (ISawing)operation.CreateClientOperation(_documentId);

                    ISawingInfoDoc _infoDoc = o.InfoDocument;

                    IPersistent _infoPersistent = _infoDoc as IPersistent;
                    stream.Position = 0;
                    _infoPersistent.Load(stream);

                    // A file that brings no billet falls back to the cached one before the billet
                    // is handed to tickets below.
                    if (o.Billet == null)
                        o.SetBilletFromCashe();

                    IEdgeCoveringSchema _edges = o.EdgeCovering;
                    // Edge aliases with no material take their _customMaterial, so every alias has
                    // a material after loading.
                    for (int i = 0; i < _edges.AliasCount; i++)
                    {
                        EdgeAlias al = _edges.GetAlias(i);
                        if (al.Material == null)
                        {
                            al.Material = al._customMaterial;
                        }
                    }

                    // Read after the cache fallback. It is given to every scrap and, only when
                    // PrintLabels is set, to every placed detail.
                    ISheetBillet _currentBillet = o.Billet;
                    for (uint group = 0; group < _infoDoc.TicketGroupsCount; group++)
                        for (uint j = 0; j < _infoDoc.TicketsInGroup(group); j++)
                        {
                            CuttingTicket ticket = _infoDoc.GetGroupTicket(group, j);
                            if (Settings.Default.PrintLabels)
                            {
                                foreach (DetailBlock dBlock in ticket.Blocks)
                                {
                                    using (IEnumerator<DetailBlock.DetailPlacement> ie2 = dBlock.Details.GetEnumerator())
                                        while (ie2.MoveNext())
                                        {
                                            ie2.Current.Detail.Billet = _currentBillet;
                                        }
                                }
                            }
                            using (IEnumerator<Scrap> ie2 = ticket.Scraps.GetEnumerator())
                                while (ie2.MoveNext())
                                {
                                    ie2.Current.Billet = _currentBillet;
                                    // One scrap with laser holes sets _laser for the whole file.
                                    // The break ends only this ticket's scrap loop; later tickets
                                    // are still visited.
                                    if (ie2.Current._laserHoleList.Count > 0)
                                    {
                                        _laser = true;
                                        break;
                                    }
                                }
                        }
                    newtask.Name = o.TaskName;
                    newtask.Comment = o.TaskComment;
                    newtask.Number = o.TaskNumber;
                    // The operation is registered under the ISawing GUID. OnBegin and
                    // FillDisplayDocuments look it up by that type.
                    newtask.AddChild(sawingId, operation);
                }

                this._task = newtask;
                // Shows the full path of the loaded file, not the task name.
                this.edtTaskName.Text = fileName;
                if (this.DelegateLoad != null)
                {
                    // Subscriber exceptions are swallowed, so a failing handler cannot stop
                    // OnBegin from showing the maps.
                    try
                    {
                        DelegateLoad();
                    }
                    catch (Exception)
                    {
                    }
                }
                OnBegin();
            }
            catch (Exception ex) {
                // Covers dialog, XML, GUID format and loading errors. If the error comes from
                // OnBegin, _task is already replaced.
                Report.Exception(ex);
            }
            finally {
                this.Cursor = currentCursor;
            }
        }

        /// <summary>
        /// Makes the navigation controls visible and calls ClearTickets on each sawing operation of
        /// the task. It then builds the maps through FillDisplayDocuments.
        /// </summary>
        private void OnBegin()
        {
            var doc = this._task;
            this.udDisplayedMap.Visible = true;
            this.btnNextMap.Visible = true;
            this.btnPrevMap.Visible = true;
            this.btnCut.Enabled = _laser ? false : true; 
            // The operation count is read once into i, before the loop starts.
            for (uint i = doc.GetOperationCount<ISawing>(), j = 0; j < i; j++)
            {
                try
                {
                    ITechnologicalOperation op = doc.GetOperation<ISawing>(j).Operation;
                    if (op is ISawing)
                    {
                        ISawing op1 = op as ISawing;
                        List<ISheetScrap> avalScraps = new List<ISheetScrap>();
                        ISheetBillet currentBillet = op1.Billet;
                        op1.ClearTickets();
                    }
                }
                catch (Exception exception)
                {
                    // The exception goes on to OnLoadXml's handler, which reports it.
                    throw exception;
                }
            }
            FillDisplayDocuments();
        }


        // чтение xml вручную, дабы избежать ошибки в случае, когда файл не валиден по схеме
        public Guid ReadDocumentId(Stream stream)
        {
            // Checks only the root element. It must be named document and carry a document-class
            // attribute, or an XmlException is thrown. The id comes from the document-id
            // attribute, and Guid.Empty means that attribute is missing. A malformed id makes the
            // Guid constructor throw a FormatException.
            XmlReaderSettings set = new XmlReaderSettings();
            using (XmlReader reader = XmlReader.Create(stream, set))
            {
                if (!reader.IsStartElement(XML.document))
                    throw new XmlException("NOLOC:Некорректное определение типа документа в исходном xml.");

                if (!reader.MoveToAttribute(XML.documentClass))
                    throw new XmlException("NOLOC:В файле не объявлен тип документа.");
                if (reader.MoveToAttribute(XML.documentId))
                    return new Guid(reader.Value);
            }
            return Guid.Empty;
        }

        // чтение xml вручную, дабы избежать ошибки в случае, когда файл не валиден по схеме
        public Guid ReadOperationId(Stream stream)
        {
            // Walks the elements below the root in document order and returns the text of the
            // first one named operation as a Guid. The read stops once the reader climbs back to
            // the root's depth, and Guid.Empty means no such element was found.
            XmlReaderSettings set = new XmlReaderSettings();
            using (XmlReader reader = XmlReader.Create(stream, set))
            {
                reader.MoveToContent();
                int baseDepth = reader.Depth;
                while (reader.Read())
                {
                    // Depth at or above the root means the root has ended, so the scan never
                    // leaves it.
                    if (reader.Depth <= baseDepth)
                        break;
                    if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name == XML.Operation))
                    {
                        return new Guid(reader.ReadElementContentAsString());
                    }
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Two tickets match only if they have the same cut count and block count, equal cutting
        /// lines at each index, and the same DetailNumber block by block. The line loop walks from
        /// index CutsCount - 1 down to 0, so CuttingList must have at least CutsCount entries.
        /// </summary>
        private static bool TicketIsSimilar(CuttingTicket ticketFirst, CuttingTicket test)
        {
            if (ticketFirst.CutsCount != test.CutsCount)
                return false;
            if (ticketFirst.BlockList.Count != test.BlockList.Count)
                return false;

            List<CuttingLine> linesLeftA = ticketFirst.CuttingList;
            List<CuttingLine> linesLeftB = test.CuttingList;
            for (uint i = ticketFirst.CutsCount; i > 0; i--)
            {
                CuttingLine left = linesLeftA[(int)i - 1];
                CuttingLine right = linesLeftB[(int)i - 1];

                if (!left.Equals(right))
                    return false;
            }

            for (int i = 0; i < ticketFirst.BlockList.Count; i++)
            {
                DetailBlock left = ticketFirst.BlockList[i];
                DetailBlock right = test.BlockList[i];
                if (left.DetailNumber != right.DetailNumber)
                    return false;
            }


            return true;
        }

        /// <summary>
        /// Splits a group so that only tickets matching its first ticket stay in it. Each other
        /// ticket is moved into a group of its own, using the index returned by BeginTicketGroup.
        /// Example: a group of 4 where tickets 1 and 3 differ gives 2 moves; if tickets 1, 2 and 3
        /// all differ, only ticket 0 moves. An out-of-range group, or one with fewer than 2
        /// tickets, is left as is.
        /// </summary>
        public static void RecalcSimilar(ISawing operation, uint group)
        {
            ISawingInfoDoc _infoDoc = operation.InfoDocument;
            if (_infoDoc.TicketGroupsCount <= group)
                return;
            uint count = _infoDoc.TicketsInGroup(group);
            if (count < 2)
                return;
            List<CuttingTicket> list = new List<CuttingTicket>();
            CuttingTicket first = _infoDoc.GetFirstTicket(group);
            for (uint index = 1; index < count; ++index)
            {
                CuttingTicket test = _infoDoc.GetGroupTicket(group, index);
                if (!TicketIsSimilar(first, test))
                    list.Add(test);
            }
            if (list.Count <= 0)
                return;
            // When every other ticket differs, moving the first one out takes one move instead of
            // count - 1, and the rest stay together. count is at least 2 here, so the subtraction
            // cannot wrap.
            if (list.Count == count - 1)
            {
                operation.RemoveTicket(first);
                uint groups = operation.BeginTicketGroup();
                operation.AddTicket(first, groups);
            }
            else
            {
                // Differing tickets each get a separate new group even when they match one
                // another; they are not merged here.
                for (int index = 0; index < list.Count; ++index)
                {
                    CuttingTicket ticket = list[index];
                    operation.RemoveTicket(ticket);
                    uint groups = operation.BeginTicketGroup();
                    operation.AddTicket(ticket, groups);
                }
            }
        }
        /// <summary>
        /// Clears the pane and the list first, so stale maps never stay on screen. A null task
        /// returns right after that. Only sawing operation 0 is shown. At the end the spinner is
        /// fitted to the new count and map 1 is displayed.
        /// </summary>
        public void FillDisplayDocuments()
        {
            ticketPane.DisplayedDocument = null;
            this._displayDocuments.Clear();
            if (_task == null) return;
            if (_task.GetOperationCount<ISawing>() != 0)
            {
                ISawing operation = (ISawing) _task.GetOperation<ISawing>(0U).Operation;
                ISawingInfoDoc _infoDoc = operation.InfoDocument;
                if (Settings.Default.SortMapsByQuantity)
                {
                    // Sorting happens before groups are read, so map numbers follow the sorted
                    // order.
                    _infoDoc.SortResult(2, 1);
                }
                // Runs from 1 across all groups, so numbers never restart inside a group.
                uint mapNumber = 1;
                // TicketGroupsCount is read again on every pass, so any groups RecalcSimilar adds
                // are visited by later passes.
                for (uint group = 0; group < _infoDoc.TicketGroupsCount; group++)
                {
                    if (Settings.Default.MapsViewSplit)
                    {
                        // Split mode makes one display document per ticket with a quantity of 1.
                        // Its text fields show the running number out of AllTicketsCount.
                        var count1 = _infoDoc.TicketsInGroup(group);
                        for (uint i = 0; i < count1; i++)
                        {
                            var ticket = _infoDoc.GetGroupTicket(group, i);
                            if (operation.Billet == null)
                                operation.SetBilletFromCashe();
                            // Each ticket gets its own billet copy carrying the material name and
                            // the ticket's read length and width, so every map is drawn at its own
                            // sheet size.
                            CustomSheetBillet customBillet = new CustomSheetBillet(operation.Billet,
                                operation.Billet.Material.Name);
                            customBillet._length = ticket._readDimension.Length;
                            customBillet._width = ticket._readDimension.Width;
                            ticket.Billet = customBillet;
                            DisplayDocument displayDoc1 = new DisplayDocument(this._task, operation, group, ticket, 1, mapNumber);
                            displayDoc1.CreateTextFields(DisplayPreferences.Instance, mapNumber, (uint)_infoDoc.AllTicketsCount,
                                ticket.PatternStyle);
                            mapNumber++;
                            this._displayDocuments.Add(displayDoc1);
                        }
                    }
                    else
                    {
                        // Merged mode first splits off tickets that differ from the group's first
                        // ticket. CalcMapDetails then makes one entry per distinct detail
                        // sequence, with the number of tickets that share it.
                        RecalcSimilar(operation, group);
                        List<DetailsList> dos = CalcMapDetails(operation, group);
                        if (dos != null && dos.Count > 0)
                        {
                            // baseCount is the group index of the first ticket of the current
                            // entry. Later tickets of the group with the same detail numbers get
                            // that entry's map number.
                            uint baseCount = 0;
                            for (int i = 0; i < dos.Count; i++)
                            {
                                // Entries in dos follow the order of first appearance, so a
                                // matching ticket lies at or after the previous baseCount.
                                // Example: tickets A, B, A, C give entries A×2, B×1, C×1, with
                                // baseCount 0, 1 and 3.
                                while (!SameDetails(dos[i]._details, _infoDoc.GetGroupTicket(group, baseCount)))
                                    baseCount++;
                                CuttingTicket ticket = _infoDoc.GetGroupTicket(group, baseCount);
                                if (operation.Billet == null)
                                    operation.SetBilletFromCashe();
                                CustomSheetBillet customBillet = new CustomSheetBillet(operation.Billet,
                                    operation.Billet.Material.Name);
                                customBillet._length = ticket._readDimension.Length;
                                customBillet._width = ticket._readDimension.Width;
                                ticket.Billet = customBillet;
                                DisplayDocument displayDoc1 = new DisplayDocument(this._task, operation, group, ticket, dos[i]._num, mapNumber);
                                uint kol = dos[i]._num;
                                // Later tickets with the same layout get this map's number; in the
                                // example, ticket 2 gets A's number.
                                for (uint k = baseCount + 1; k < _infoDoc.TicketsInGroup(group); k++)
                                {
                                    CuttingTicket other = _infoDoc.GetGroupTicket(group, k);
                                    if (SameDetails(dos[i]._details, other))
                                        other.MapNumber = mapNumber;
                                }
                                // In this mode the text fields number maps by group, group + 1 out
                                // of TicketGroupsCount, not by mapNumber.
                                displayDoc1.CreateTextFields(DisplayPreferences.Instance, group + 1, _infoDoc.TicketGroupsCount, ticket.PatternStyle);
                                mapNumber++;
                                this._displayDocuments.Add(displayDoc1);
                            }
                            dos.Clear();
                        }
                    }
                }
                
                // Applied again because OnBegin's setting comes before the maps exist; laser files
                // keep cutting disabled.
                btnCut.Enabled = _laser ? false : true;
                ticketPane.DisplayedDocument = this._displayDocuments[0];
            }
            if (udDisplayedMap.Maximum != this._displayDocuments.Count)
            {
                // Kept equal to the number of maps so the spinner never selects past the list.
                udDisplayedMap.Maximum = this._displayDocuments.Count;
            }
            if (udDisplayedMap.Maximum > 0 && udDisplayedMap.Minimum == 0)
            {
                udDisplayedMap.Minimum = 1;
                udDisplayedMap.Value = 1;
            }
            // Setting Value raises ValueChanged only when the value changes. That event is what
            // shows the map through OnChangeDisplayedMap, which is called directly otherwise.
            if (udDisplayedMap.Value == 1)
                OnChangeDisplayedMap(this, EventArgs.Empty);
            else
                udDisplayedMap.Value = 1;
        }

        /// <summary>
        /// Compares detail numbers in placement order, so the same details in a different order
        /// count as different.
        /// </summary>
        private static bool SameDetails(List<DetailsPlaceItem> details, CuttingTicket ticket)
        {
            List<DetailsPlaceItem> other = addNewTicket(ticket);
            if (details.Count != other.Count)
                return false;
            for (int i = 0; i < details.Count; i++)
            {
                if (details[i]._detailNumber != other[i]._detailNumber)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Flattens a ticket into a list of placed details: blocks in order, and the placements of
        /// each block in order.
        /// </summary>
        private static List<DetailsPlaceItem> addNewTicket(CuttingTicket ticket)
        {
            List<DetailsPlaceItem> _slist = new List<DetailsPlaceItem>();
            using (IEnumerator<DetailBlock> detailBlockEnumer = ticket.Blocks.GetEnumerator())
            {
                while (detailBlockEnumer.MoveNext())
                {
                    using (IEnumerator<DetailBlock.DetailPlacement> detailPlacementEnumer =
                        detailBlockEnumer.Current.Details.GetEnumerator())
                    {
                        while (detailPlacementEnumer.MoveNext())
                        {
                            DetailsPlaceItem d = new DetailsPlaceItem(detailPlacementEnumer.Current.Detail);
                            _slist.Add(d);
                        }
                    }
                }
            }
            return _slist;
        }
        /// <summary>
        /// Starts with one entry per ticket at count 1, then folds each later entry with the same
        /// detail-number sequence into the first one. Each fold raises _num and removes the later
        /// entry. Example: A, B, A, A gives A×3, B×1. An out-of-range group gives an empty list.
        /// </summary>
        public static List<DetailsList> CalcMapDetails(ISawing operation, uint group)
        {
            List<DetailsList> all = new List<DetailsList>();
            ISawingInfoDoc _infoDoc = operation.InfoDocument;
            if (_infoDoc.TicketGroupsCount <= group)
                return all;
            for (uint i = 0; i < _infoDoc.TicketsInGroup(group); i++)
            {
                CuttingTicket _selectedTicket = _infoDoc.GetGroupTicket(group, i);
                DetailsList d = new DetailsList(addNewTicket(_selectedTicket), _selectedTicket, 1);
                all.Add(d);
            }
            if (all.Count < 2)
                return all;
            for (int i = 0; i < all.Count - 1; i++)
            {
                List<DetailsPlaceItem> specs = all[i]._details;
                for (int j = i + 1; j < all.Count; )
                {
                    List<DetailsPlaceItem> specs2 = all[j]._details;
                    Boolean flag = true;
                    if (specs.Count != specs2.Count)
                    {
                        flag = false;
                    }
                    else
                    {
                        for (int i2 = 0; i2 < specs.Count; i2++)
                        {
                            if (specs[i2]._detailNumber !=
                                specs2[i2]._detailNumber)
                            {
                                flag = false;
                                break;
                            }
                        }
                    }
                    if (flag == true)
                    {
                        all[i]._num++;
                        // DetailsList does not override Equals, so Remove drops this very entry. j
                        // is not advanced, because the next entry has shifted into slot j.
                        all.Remove(all[j]);
                    }
                    else
                        j++;
                }
            }
            return all;
        }

        /// <summary>
        /// The spinner value is 1-based, so value v shows entry v - 1. The arrow buttons are
        /// disabled at the matching limit of the range.
        /// </summary>
        private void OnChangeDisplayedMap(object sender, EventArgs e)
        {
            if (udDisplayedMap.Maximum > 0)
            {
                uint n = (uint)udDisplayedMap.Value - 1;
                this.ticketPane.DisplayedDocument = this._displayDocuments[(int)n];
                this.btnNextMap.Enabled = udDisplayedMap.Value != udDisplayedMap.Maximum;
                this.btnPrevMap.Enabled = udDisplayedMap.Value != udDisplayedMap.Minimum;
            }
        }
        private void OnPrevMap(object sender, EventArgs e)
        {
            // DownButton changes Value, and the ValueChanged handler shows the map; at the minimum
            // nothing changes.
            udDisplayedMap.DownButton();
        }
        private void OnNextMap(object sender, EventArgs e)
        {
            udDisplayedMap.UpButton();
        }

        /// <summary>
        /// Moves one map forward, then raises Cut for the map now shown. On the last map the value
        /// stays the same, so Cut is raised again for that map. Subscriber exceptions are
        /// swallowed.
        /// </summary>
        public void Next()
        {
            udDisplayedMap.UpButton();
            if (this.Cut != null)
            {
                try
                {
                    this.Cut(this.ticketPane.DisplayedDocument, (uint)this.udDisplayedMap.Value, this._task);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Mirror of Next: moves one map back, then raises Cut for the map now shown.
        /// </summary>
        public void Prev()
        {
            udDisplayedMap.DownButton();
            if (this.Cut != null)
            {
                try
                {
                    this.Cut(this.ticketPane.DisplayedDocument, (uint)this.udDisplayedMap.Value, this._task);
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Raises Cut for the displayed map with its 1-based number and the task; handler
        /// exceptions are swallowed.
        /// </summary>
        private void OnCut(object sender, EventArgs e)
        {
            if (this.Cut != null)
            {
                try
                {
                    this.Cut(this.ticketPane.DisplayedDocument, (uint)this.udDisplayedMap.Value, this._task);
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
        /// <summary>
        /// n is the spinner value, the 1-based number of the map passed in doc.
        /// </summary>
        public delegate void CutDelegate(DisplayDocument doc, uint n, ManufacturingTask task);

        public delegate void LoadDelegate();
        public event CutDelegate Cut;
        /// <summary>
        /// Raised after a file has been parsed and stored in Task, before the maps are built.
        /// </summary>
        public event LoadDelegate DelegateLoad;
        /// <summary>
        /// Keeps a placed detail together with its DetailNumber as read at construction. Layout
        /// comparisons use only that number.
        /// </summary>
        public class DetailsPlaceItem
        {
            public CuttingDetail _curr;
            public uint _detailNumber;

            public DetailsPlaceItem(CuttingDetail detail)
            {
                this._curr = detail;
                this._detailNumber = detail.DetailNumber;
            }
        }
        /// <summary>
        /// One distinct layout in a group, built by CalcMapDetails; FillDisplayDocuments passes
        /// _num on as the map quantity.
        /// </summary>
        public class DetailsList
        {
            /// <summary> Расположение деталей </summary>
            public  List<DetailsPlaceItem> _details;
            /// <summary> Карта раскроя </summary>
            private CuttingTicket _ticket;
            /// <summary> Количество таких карт </summary>
            public uint _num;
            
            /// <summary>
            /// CalcMapDetails always passes 1 and raises the count as matching tickets are folded
            /// in.
            /// </summary>
            public DetailsList(List<DetailsPlaceItem> details, CuttingTicket ticket, uint num)
            {
                this._details = details;
                this._ticket = ticket;
                this._num = num;
            }
		}
	}
}
