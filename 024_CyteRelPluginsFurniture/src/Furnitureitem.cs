
/*
 * Groups furniture objects that share one data record. The first ID comes from the constructor,
 * setItem appends more and keeps count equal to their number, and ToString gives either the name
 * or a material key.
 */
namespace CyteRel.Plugins.Furniture
{
	public class FurnitureItem : fo.FurnitureObjectData
	{
        /// <summary>
        /// NAME is already 1 when the constructor calls this, so items start out showing their
        /// name.
        /// </summary>
        private void InitBlock() { toStringObject = NAME; }
        public int NAME = 1;
		public int MATERIAL = 2;
		protected internal int count = 1;
        private fo.IFurnitureObject m_furObj;
        protected internal int[] objects = new int[1];
		protected internal int toStringObject;
		public double price;
		
		public bool[] edge;
				
		public FurnitureItem(fo.FurnitureObjectData data, int objID) : base(data) {
			InitBlock();
			objects[0] = objID;
		}

        public virtual void setItemObj(fo.IFurnitureObject fObj) { m_furObj = fObj; }

        public virtual fo.IFurnitureObject getItemObj() { return m_furObj; }

		public virtual void setItem(int objID)
		{
			int[] newObjects = new int[objects.Length + 1];
			for (int i=0; i < objects.Length; i++)
			{
				newObjects[i] = objects[i];
			}
			newObjects[objects.Length] = objID;
			objects = newObjects;
			count = objects.Length;
		}

		
		public virtual void  setToStringField(int field)
		{
			toStringObject = field;
		}
		
		public virtual int getItemsCount()
		{
			return count;
		}
		
		public virtual int[] getItemsID()
		{
			return objects;
		}
		
		public override string ToString()
		{
			if (toStringObject == MATERIAL)
			{
				// Example: core "Oak" with thickness 0.5 and price 12.5 gives "Oak" + 500 + 1250 =
				// "Oak5001250"; both numbers are truncated toward zero.
				return materialCore.m_name + ((int) (materialCore.m_thickness * 1000)) + ((int)(((fo.FurObjectMat)materialCore).m_price * 100));
			}
			else
			{
				return name;
			}
		}
	}
}
