/*
 * Holds one material taken from a MaterialProp, with its strings trimmed and its sizes, price,
 * currency, density and visuals copied across. It also has slots for related producer, currency,
 * body-material and appearance objects, which the constructor leaves null. Name and Path expose
 * _name and _path through INamed. Materials.TryAdd uses these two values to detect repeats. _path
 * stays empty unless other code sets it.
 */
using System;
using galveRa;
using CyteRel.Works.Core;

namespace MaterialConvertor
{
    public class PrepareMaterial : INamed
    {
        public string Name { get { return _name; } }

        public string Path { get { return _path; } }

        public double _price;
        public CurrencyProp _currency;

        public string _path = string.Empty;
        public string _name = string.Empty;
        public string _code = string.Empty;
        public string _comment = string.Empty;
        public string _producer = string.Empty;
        public string _material = string.Empty;
        /// <summary>
        /// This default is replaced by prop.measure in the constructor.
        /// </summary>
        public int _measure = (int)MaterialProp.MatMeasureTypes.MMT_FEET;

        public double _overdraft = 1.0;      // Overdraft koefficient

        public PreparePhysicalMaterial _bodyMaterial;
        public PrepareCurrency _currencyImpl;
        public PrepareProducer _producerImpl;

        public galveRa.VisualProp _face;
        public galveRa.VisualProp _back;
        public galveRa.VisualProp _edge;

        public PrepareAppearance _faceApp;
        public PrepareAppearance _backApp;
        public PrepareAppearance _edgeApp;

        public double _thickness;
        public double _length;
        public double _width;
        public double _density;

        public int _type;
        public bool _textured;

        /// <summary>
        /// Null name, code and comments become empty strings, so later equality checks compare
        /// strings rather than nulls.
        /// </summary>
        public PrepareMaterial(MaterialProp prop)
        {
            _name = prop.Name == null ? string.Empty : prop.Name.Trim();
            _code = prop.code == null ? string.Empty : prop.code.Trim();
            _comment = prop.comments == null ? string.Empty : prop.comments.Trim();
            _type = prop.type;
            _textured = prop.texture_enabled;
            _face = prop.face;
            _back = prop.back;
            _edge = prop.edge;
            // Maps the source's _t to thickness, _a to length and _b to width. The writer later
            // treats all three as millimetres.
            _thickness = prop._t;
            _length = prop._a;
            _width = prop._b;
            _measure = prop.measure;
            _overdraft = prop.overdraft_koef;
            _price = prop.price;
            _currency = prop.currency;
            _density = prop.density;

            // Reads the producer's name through prop.producer, so the source must carry a producer
            // object.
            _producer = prop.producer.Name.Trim();
            _price = prop.price;
            _currency = prop.currency;
        }
    }
}
