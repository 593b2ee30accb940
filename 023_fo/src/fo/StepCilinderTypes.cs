namespace fo
{
    /// <summary>
    /// Kinds of step cylinder beside the fasteners: a plain screw (the default), a half pipe and
    /// the black transparent axis marker.
    /// </summary>
    public enum StepCilinderTypeEnum
    {
        ST_SCREW = BindingType.SIMPLE,
        ST_HALFPIPE = 2,
        ST_BLACK_TRANSPARENT = 3
    }

    public partial class StepCilinder
    {
        /// <summary>
        /// The fastener a step cylinder is drawn as; the values are the binding types, so the
        /// catalogue entry made by getCommonBinding has the right type.
        /// </summary>
        public enum StepCilType
        {
            Dowel = BindingType.DOWEL,
            WoodScrew_HeadC = BindingType.WOODSCREW,
            CorkA = BindingType.CORK,
            CSScrew_HeadC = BindingType.CSUNKSCREW,
            CylScrew_HeadA = BindingType.CYLSCREW,
            ShelfHolder = BindingType.SHOLDA,
            CylHole = BindingType.HOLE
        }

        /// <summary>
        /// Tags of the fields of a step cylinder's data (dataToByte, byteToData); t_end closes it.
        /// </summary>
        private enum DATATYPES
        {
            t_end = -1,
            t_type = 1,
            t_name = 2,
            t_offset = 3,
            t_steps = 4,
            t_currency = 5,
            t_price = 6,
            t_comment = 7
        }
    }
}
