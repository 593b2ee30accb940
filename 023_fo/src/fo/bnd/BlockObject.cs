using System;
using fo.material;

namespace fo.bnd
{/// <summary>Класс описывает вариант блока, его имя и комментарии. 
 /// Каждый вариант блока имеет имя (по которому подгружает вставляемый блок из 
 /// файла) и комментарии, нечто, по чему пользователь сможет выбрать нужный ему вариант.
 /// </summary>
    public class BlockObject : ListObject
    {
        public String comment = string.Empty;
        public BlockObject(String name, String comment)
            : base(name)
        {
            this.comment = comment;
        }

        public BlockObject(BlockObject obj)
            : this(obj.Name, obj.comment)
        {
        }

        public override String ToString()
        {
            return this.Name;
        }

        public override void copyFrom(ListObject object_Renamed)
        {
            base.copyFrom(object_Renamed);
            if (object_Renamed is BlockObject)
            {
                this.comment = ((BlockObject)object_Renamed).comment;
            }
        }

        /// <summary>
        /// Two variants are equal when both the name and the comment match. The hash comes from the
        /// base class and may not agree with this equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is BlockObject)
            {
                BlockObject block = (BlockObject)obj;
                // A null comment makes this throw.
                return this.Name.Equals(block.Name) && comment.Equals(block.comment);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
