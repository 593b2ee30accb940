namespace galveRa
{
    /// <summary>
    /// Named entry of a bank list (texture, producer, folder) with the number of materials that
    /// use it. Base of the bank's property classes.
    /// </summary>
    public class ListObject
    {
        protected string _name;
        public int usedCount;

        public ListObject() : this("DEFAULT")
        {
        }

        public ListObject(string name)
        {
            _name = name;
            usedCount = 0;
        }

        public ListObject(ListObject other)
        {
            copyFrom(other);
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Copies the name only; the usage count stays with each object.
        /// </summary>
        public virtual void copyFrom(ListObject other)
        {
            if (other != null)
                _name = other._name;
        }

        public virtual ListObject Copy()
        {
            return new ListObject(this);
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
