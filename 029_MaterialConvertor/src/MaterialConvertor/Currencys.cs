/*
 * Keeps a name-keyed list of currency descriptions that can be filled and searched before anything
 * is written. Both lookups scan the list in order, so the first entry with a matching name wins.
 */
namespace MaterialConvertor
{
    using System.Windows.Forms;
    using System.Collections.Generic;
    using CyteRel.Works.Core;

    public class Currencys
    {

        public List<PrepareCurrency> _list;

        public Currencys()
        {
            _list = new List<PrepareCurrency>();
        }

        /// <summary>
        /// Returns the entry already stored under the same Name instead of adding a second one, so
        /// callers should keep the returned object, not their argument.
        /// </summary>
        public PrepareCurrency TryAdd(PrepareCurrency add)
        {
            for(int i = 0; i < _list.Count; i++)
            {
                PrepareCurrency item = _list[i];

                if(item.Name == add.Name)
                {
                    return item;
                }
            }

            _list.Add(add);

            return add;
        }

        public PrepareCurrency FindByName(string name)
        {
            for(int i = 0; i < _list.Count; i++)
            {
                PrepareCurrency item = _list[i];

                if(item._name == name)
                {
                    return item;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Carries a currency's name plus fields for later writing; _impl stays null until something
    /// links it to a server object.
    /// </summary>
    public class PrepareCurrency : INamed
    {
        public bool main = false;
        public IUnique _impl = null;

        public string _name = string.Empty;
        public string indication = "###";
        public string hundredth = "###";
        public double exchange = 1;

        public PrepareCurrency(string name)
        {
            _name = name;
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }
    }
}
