namespace fo
{
    using CyteRel.bCAD4;

    /// <summary>
    /// Интерфейс подключает контрол к процессу мягкой проверки на ошибки.
    /// </summary>
    public interface IChangeValueControl
    {
        /// <summary>
        /// Receives a change notification of a given type and state for a corner.
        /// </summary>
        void OnNotify(int type, int state, CornerStruct corner);
        /// <summary>
        /// Reports a soft validation error against the sender control.
        /// </summary>
        void SetError(object sender, string error);
    }
}
