/*
 * Keeps a list of producers that is unique by name and accumulates each producer's produce-type
 * flags. TryAdd returns the already stored producer when the name exists, so callers should keep
 * its return value rather than their argument. Type ORs a flag into the producer with the given
 * name and ignores names not in the list.
 */
using System;
using System.Collections.Generic;
using CyteRel.Works.Core;

namespace MaterialConvertor
{
    public class Producers
    {
        public List<PrepareProducer> _list;

        public Producers()
        {
            _list = new List<PrepareProducer>();
        }

        public PrepareProducer TryAdd(PrepareProducer add)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                PrepareProducer test = _list[i];
                if (test.Name == add.Name)
                    return test;
            }
            _list.Add(add);
            return add;
        }

        public void Type(string name, int type)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                PrepareProducer test = _list[i];
                if (test.Name == name)
                {
                    // A bitwise OR merges flags, for example 1 | 4 gives 5. Repeating a flag
                    // already present leaves the value unchanged.
                    test._typeOfProduce |= type;
                    return;
                }
            }
        }
    }

    public class PrepareProducer : INamed
    {
        public int _typeOfProduce;
        public IUnique _impl;

        public string Name { get { return _name; } }
        public string _name = string.Empty;

        public PrepareProducer(string name, int type)
        {
            _name = name;
            // _typeOfProduce starts at 0, so this OR simply stores type.
            _typeOfProduce |= type;

        }
    }
}
