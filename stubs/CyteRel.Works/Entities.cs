// Stand-in for the catalogue items of the program's server (CyteRel.Works): the item kinds,
// their builders and the few shared types 029's writers use. Each item keeps what its builder
// is given and lists itself on one line (ToString) for the server's store. Sheet billets and
// their wane are the manufacturing model's (CyteRel.Works.Manufacturing).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using CyteRel.Render;
using CyteRel.Works.Assets;
using CyteRel.Works.Core;
using CyteRel.Works.Core.Measures;
using CyteRel.Works.Manufacturing;

namespace CyteRel.Works.Core
{
    /// <summary>An item with a name.</summary>
    public interface INamed
    {
        string Name { get; }
    }

    /// <summary>An item the server keeps under its own identity.</summary>
    public interface IUnique
    {
    }
}

namespace CyteRel.Works.Server.DataObjects
{
    /// <summary>Codes of the file open mode, as the bank's file class takes them.</summary>
    public static class FileMode
    {
        public const int OPEN = (int)System.IO.FileMode.Open;
    }

    public static class FileAccess
    {
        public const int READ = (int)System.IO.FileAccess.Read;
    }

    public static class FileShare
    {
        public const int NONE = (int)System.IO.FileShare.None;
    }
}

namespace CyteRel.Works.Common
{
    /// <summary>A registered scheme of edge covering.</summary>
    public class EdgeCoveringSchemaTemplate
    {
    }
}

namespace CyteRel.Render
{
    /// <summary>How a surface looks when drawn.</summary>
    public interface IAppearance : INamed
    {
    }

    /// <summary>What covers the face of an appearance: a solid colour or a texture.</summary>
    public abstract class FillMaterial
    {
    }

    public class SolidFillMaterial : FillMaterial
    {
        public readonly Color Color;

        public SolidFillMaterial(Color color)
        {
            Color = color;
        }

        public override string ToString()
        {
            return "colour " + ColorTranslator.ToHtml(Color);
        }
    }

    public class TexturedMaterial : FillMaterial
    {
        public readonly CyteRel.Works.Server.Texture Texture;
        public readonly Guid TextureID;

        public TexturedMaterial(CyteRel.Works.Server.Texture texture, Guid textureID)
        {
            Texture = texture;
            TextureID = textureID;
        }

        public override string ToString()
        {
            return "texture " + Texture.Name;
        }
    }

    public class Appearance : IAppearance, IUnique
    {
        public readonly Guid ID;
        private readonly string _name;
        public FillMaterial FaceMaterial;
        public FillMaterial Bump;
        public string CategoryName;
        public bool Isotropic;
        public double _randomness, _reflection, _refraction, _roughness, _selfillum, _shininess;
        public double _size_x, _size_y, _textureAmount, _transparensy;
        public bool _textured;

        public Appearance(string name, Guid id)
        {
            _name = name;
            ID = id;
        }

        public string Name { get { return _name; } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Appearance: {0}; {1}; category {2}; size {3}x{4}",
                _name, FaceMaterial, CategoryName, _size_x, _size_y);
        }
    }
}

namespace CyteRel.Works.Assets
{
    public interface ITexture : IUnique
    {
    }

    public interface IManufacturer : IUnique, INamed
    {
    }

    public interface IPhysicalMaterial : IUnique, INamed
    {
    }

    public interface ISheetMaterial : IUnique, INamed
    {
        string bcadPath { get; }
        bool HasBillets { get; }
    }

    public interface IShapeMaterial : IUnique, INamed
    {
        string bcadPath { get; }
    }
}

namespace CyteRel.Works.Manufacturing
{
    public interface IShapeBillet
    {
    }
}

namespace CyteRel.Works.Server
{
    /// <summary>An image kept on the server for appearances.</summary>
    public class Texture : ITexture, INamed
    {
        public readonly Guid ID;
        public Image _image;
        public string FullName;
        public string Name { get; set; }
        public string Category;

        public Texture(Guid id)
        {
            ID = id;
        }

        public override string ToString()
        {
            return string.Format("Texture: {0}; {1}; category {2}; image {3}", Name, FullName, Category,
                _image == null ? "none" : _image.Width + "x" + _image.Height);
        }
    }

    /// <summary>A kind of product a manufacturer makes.</summary>
    public abstract class ProductType
    {
    }

    public class SheetMaterialType : ProductType
    {
        public static readonly SheetMaterialType Instanse = new SheetMaterialType();
    }

    public class ShapeMaterialType : ProductType
    {
        public static readonly ShapeMaterialType Instanse = new ShapeMaterialType();
    }

    /// <summary>Symbol a material is drawn with on sections.</summary>
    public class MaterialSymbol
    {
    }

    internal class Manufacturer : IManufacturer
    {
        public string Name { get; set; }
        public Image Logo;
        public string Comment;
        public readonly List<ProductType> Products = new List<ProductType>();

        public override string ToString()
        {
            return "Manufacturer: " + Name + "; makes " + string.Join(", ", Products.ConvertAll(p => p.GetType().Name).ToArray());
        }
    }

    /// <summary>Sets the fields of a manufacturer.</summary>
    public abstract class ManufacturerModifier
    {
        internal readonly Manufacturer _item = new Manufacturer();

        public string Name { set { _item.Name = value; } }
        public Image Logo { set { _item.Logo = value; } }
        public string Comment { set { _item.Comment = value; } }

        public void ClearProductions()
        {
            _item.Products.Clear();
        }

        public void AddProductType(ProductType type)
        {
            if (!_item.Products.Contains(type))
                _item.Products.Add(type);
        }
    }

    public class ManufacturerBuilder : ManufacturerModifier
    {
        public IManufacturer NewEntity()
        {
            return _item;
        }
    }

    internal class PhysicalMaterial : IPhysicalMaterial
    {
        public Guid ID;
        public string Name { get; set; }
        public bool Isotropic;
        public MeasuredValue Density;
        public IAppearance FaceAppearance;

        public override string ToString()
        {
            return string.Format("PhysicalMaterial: {0}; density {1}; face {2}", Name, Density,
                FaceAppearance == null ? "none" : FaceAppearance.Name);
        }
    }

    public class PhysicalMaterialBuilder
    {
        private readonly PhysicalMaterial _item = new PhysicalMaterial();

        public PhysicalMaterialBuilder(Guid id)
        {
            _item.ID = id;
        }

        public string Name { set { _item.Name = value; } }
        public bool Isotropic { set { _item.Isotropic = value; } }
        public MeasuredValue Density { set { _item.Density = value; } }
        public IAppearance FaceAppearance { set { _item.FaceAppearance = value; } }

        public IUnique NewEntity()
        {
            return _item;
        }
    }

    /// <summary>Fields a sheet and a shape material share.</summary>
    public abstract class ProfiledMaterial : INamed, IUnique
    {
        public string Name { get; set; }
        public string bcadPath { get; set; }
        public MeasuredValue Density;
        public MeasuredValue Thickness;
        public IPhysicalMaterial BodyMaterial;
        public IAppearance SurfaceAppearance;
        public Color ColorCode;
        public string Description;
        public IManufacturer Manufacturer;
        public MaterialSymbol MaterialSymbol;
        public bool IgnoreThickness;
        public bool Coverable;

        protected string Common()
        {
            return string.Format("{0}; path {1}; thickness {2}; density {3}; body {4}; surface {5}; manufacturer {6}",
                Name, bcadPath, Thickness, Density, BodyMaterial == null ? "none" : BodyMaterial.Name,
                SurfaceAppearance == null ? "none" : SurfaceAppearance.Name, Manufacturer == null ? "none" : Manufacturer.Name);
        }
    }

    public class SheetMaterial : ProfiledMaterial, ISheetMaterial
    {
        public IAppearance BackAppearance;
        public IAppearance EdgeAppearance;
        public SquareDimension ScrapSize;
        public readonly List<ISheetBillet> Billets = new List<ISheetBillet>();

        public bool HasBillets { get { return Billets.Count > 0; } }

        public override string ToString()
        {
            return "SheetMaterial: " + Common();
        }
    }

    public class SheetMaterialBuilder
    {
        private readonly SheetMaterial _item = new SheetMaterial();

        public string Name { set { _item.Name = value; } }
        public string bcadPath { set { _item.bcadPath = value; } }
        public MeasuredValue Density { set { _item.Density = value; } }
        public MeasuredValue Thickness { set { _item.Thickness = value; } }
        public SquareDimension ScrapSize { set { _item.ScrapSize = value; } }
        public IPhysicalMaterial BodyMaterial { set { _item.BodyMaterial = value; } }
        public IAppearance SurfaceAppearance { set { _item.SurfaceAppearance = value; } }
        public IAppearance BackAppearance { set { _item.BackAppearance = value; } }
        public IAppearance EdgeAppearance { set { _item.EdgeAppearance = value; } }
        public Color ColorCode { set { _item.ColorCode = value; } }
        public string Description { set { _item.Description = value; } }
        public IManufacturer Manufacturer { set { _item.Manufacturer = value; } }
        public MaterialSymbol MaterialSymbol { set { _item.MaterialSymbol = value; } }
        public bool IgnoreThickness { set { _item.IgnoreThickness = value; } }
        public bool Coverable { set { _item.Coverable = value; } }

        public IUnique NewEntity()
        {
            return _item;
        }
    }

    internal class ShapeMaterial : ProfiledMaterial, IShapeMaterial
    {
        public MeasuredValue Width;
        public LinearDimension ScrapLength;
        public bool Flexible;

        public override string ToString()
        {
            return "ShapeMaterial: " + Common() + "; width " + Width;
        }
    }

    public class ShapeMaterialBuilder
    {
        private readonly ShapeMaterial _item = new ShapeMaterial();

        public string Name { set { _item.Name = value; } }
        public string _bcadPath { set { _item.bcadPath = value; } }
        public MeasuredValue Density { set { _item.Density = value; } }
        public MeasuredValue Thickness { set { _item.Thickness = value; } }
        public MeasuredValue Width { set { _item.Width = value; } }
        public IPhysicalMaterial BodyMaterial { set { _item.BodyMaterial = value; } }
        public IAppearance SurfaceAppearance { set { _item.SurfaceAppearance = value; } }
        public Color ColorCode { set { _item.ColorCode = value; } }
        public string Description { set { _item.Description = value; } }
        public IManufacturer Manufacturer { set { _item.Manufacturer = value; } }
        public MaterialSymbol MaterialSymbol { set { _item.MaterialSymbol = value; } }
        public LinearDimension ScrapLength { set { _item.ScrapLength = value; } }
        public bool IgnoreThickness { set { _item.IgnoreThickness = value; } }
        public bool Coverable { set { _item.Coverable = value; } }
        public bool Flexible { set { _item.Flexible = value; } }

        public IUnique NewEntity()
        {
            return _item;
        }
    }

    /// <summary>A stock size of a catalogue sheet material.</summary>
    internal class SheetBillet : ISheetBillet
    {
        public SheetMaterial Sheet;
        public SquareDimension Dimension { get; set; }
        public SheetWane Wane { get; set; }
        public bool IsScrap { get { return false; } }

        public CyteRel.PDM.Material Material
        {
            get { return new CyteRel.PDM.Material(Sheet.Name) { Thickness = Sheet.Thickness }; }
        }

        public override string ToString()
        {
            return string.Format("SheetBillet: {0}; {1} x {2}; wane {3}", Sheet.Name, Dimension.Length, Dimension.Width,
                Wane == null ? "none" : new MeasuredValue(Wane.Top, MeasureSystem.Millimeter).ToString());
        }
    }

    public class SheetBilletBuilder
    {
        public ISheetMaterial _material;
        public SquareDimension _dimension;
        public SheetWane Wane;

        public ISheetBillet NewEntity()
        {
            return new SheetBillet { Sheet = (SheetMaterial)_material, Dimension = _dimension, Wane = Wane };
        }
    }

    internal class ShapeBillet : IShapeBillet
    {
        public IShapeMaterial Material;
        public MeasuredValue Length, StartWane, EndWane;

        public override string ToString()
        {
            return string.Format("ShapeBillet: {0}; length {1}; wane {2} / {3}", Material.Name, Length, StartWane, EndWane);
        }
    }

    public class ShapeBilletBuilder
    {
        public IShapeMaterial _material;
        public MeasuredValue _length, _startWane, _endWane;

        public IShapeBillet NewEntity()
        {
            return new ShapeBillet { Material = _material, Length = _length, StartWane = _startWane, EndWane = _endWane };
        }
    }
}
