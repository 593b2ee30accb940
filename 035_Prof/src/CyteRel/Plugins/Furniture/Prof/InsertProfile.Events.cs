namespace CyteRel.Plugins.Furniture.Prof
{
    public partial class InsertProfile
    {
        /// <summary>
        /// Before the profile or cover material changes: the change goes ahead (cancel stays as raised).
        /// </summary>
        private void selMat_matBeforeChangeEvent(object sender, fo.ui.MatBeforeChangeEvent e)
        {
        }
    }
}
