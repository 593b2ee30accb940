using System;
using System.Windows.Forms;

namespace CyteRel.Plugins.ESKD.Specification
{
    /// <summary>
    /// Представляет форму для вставки новой записи в документ спецификации.
    /// Пользователю предлагается выбрать раздел нового спецификационного объекта.
    /// </summary>
    public partial class SpecAddLayerForm : Form
    {

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="SpecAddLayerForm"/>.
        /// </summary>
        public SpecAddLayerForm()
        {
            // Required for Win Form Designer support
            this.InitializeComponent();
            // Fills the list box in the order of the PartitionType constants. Both properties rely
            // on that order.
            this.setLanguage();

            // Its _list has the same order as the list box items, so one SelectedIndex indexes
            // both.
            this._part = new PartitionName();
        }

        private PartitionName _part;

        /// <summary>
        /// Возвращает номер раздела спецификации.
        /// </summary>
        public int PartitionNumber
        { 
            // Returns -1 when nothing is selected; otherwise the value matches a PartitionType
            // constant.
            get { return listBoxPartitions.SelectedIndex; } 
        }

        /// <summary>
        /// Возвращает название выбранного раздела.
        /// </summary>
        public string PartitionNameString
        {
            get
            {
                int selIndex = listBoxPartitions.SelectedIndex;
                // With no selection or an index outside the list, it returns an empty string
                // instead of throwing.
                if (selIndex < 0 || selIndex >= _part._list.Count)
                    return string.Empty;  
                return _part._list[selIndex];
            }
        }

        private void setLanguage()
        {
            this.label1.Text = SpecificationResource.ID_SECTION_NAME;
            this.listBoxPartitions.BeginUpdate();
            // This order must stay the same as the PartitionType values and PartitionName._list.
            this.listBoxPartitions.Items.Add(PartitionName.DOCUMENTATION);
            this.listBoxPartitions.Items.Add(PartitionName.COMPLEX);
            this.listBoxPartitions.Items.Add(PartitionName.ASSEMBLYUNIT);
            this.listBoxPartitions.Items.Add(PartitionName.COMPONENT);
            this.listBoxPartitions.Items.Add(PartitionName.STANDARDPART);
            this.listBoxPartitions.Items.Add(PartitionName.OTHERSPART);
            this.listBoxPartitions.Items.Add(PartitionName.MATERIAL);
            this.listBoxPartitions.Items.Add(PartitionName.COMPLETE);
            this.listBoxPartitions.EndUpdate();
        }

        /// <summary>
        /// It does not check the selection, so PartitionNumber may be -1 after closing.
        /// </summary>
        private void listBoxPartitions_doubleClick(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // Если была нажата кнопка ОК.
        private void butOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
