using System;
using fo.material;

namespace CyteRel.Plugins.Furniture.Operation
{
    /// <summary>
    /// One replacement of an operation, as ChangeMaterial is one of a material. The old operation is
    /// required. A null new operation means the operation is deleted.
    /// </summary>
    public class ChangeOperation
    {
        public OperationProp _oldOp;

        public OperationProp _newOp;

        public ChangeOperation(OperationProp oldOp, OperationProp newOp)
        {
            _oldOp = oldOp;
            _newOp = newOp;

            if (_oldOp == null)
            {
                throw new NullReferenceException();
            }
        }
    }
}
