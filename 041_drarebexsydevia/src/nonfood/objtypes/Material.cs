/*
 * Holds one material's render settings (colour, texture and reflection file names, and percentage
 * values), stores them as tagged object data in the CAD model, and applies them to mesh objects.
 * apply expands a group into its mesh members. For each mesh, getVisualMaterial attaches the host
 * MATERIAL, rescales every field into it and builds image pigments through getMATERIAL_PIGM.
 * fromBCAD and getBytes read and write the same tag numbers, and _requireSave decides whether
 * toBCAD writes anything. fromBCADObject goes the other way: it rebuilds a Material from host
 * material values, rounding them to whole numbers.
 */
using System;
using fo;
using CyteRel.bCAD4;


namespace drarebex.sydevia.nonfood.objtypes
{

	/// <summary>
	/// Summary description for Material.
	/// </summary>
	/// 
	public class Material
	{
		/// <summary>
		/// Element name that getBytes writes into the data header; fromBCAD returns null when the
		/// stored name differs.
		/// </summary>
		private const String objName = "Material";

		/// <summary>
		/// Set to true only by the parameterless constructor and cleared by fromBCAD. The copy
		/// constructor leaves it at its default false. As a result, toBCAD writes only for
		/// materials built from scratch.
		/// </summary>
		bool _requireSave;

		#region Map Class

		#region public var
		/// <summary>
		/// Stored under tag 10; fromBCADObject parses it from the host object's name.
		/// </summary>
		public int type;

		public String name;
		public String textureFile;
		public String reflectionFile;

		/// <summary>
		/// Becomes the texture pigment's Apply weight; fromBCADObject sets it to 1 when the host
		/// material has no pigment.
		/// </summary>
		public double texture_amount;

		/// <summary>
		/// Scale factors put into the texture transform; fromBCADObject sets both to 100 when there
		/// is no pigment.
		/// </summary>
		public double textureSizeX;
		public double textureSizeY;

		/// <summary>
		/// Colour channels on a 0–255 scale; getVisualMaterial divides each by 255.0, e.g. 128 →
		/// about 0.502.
		/// </summary>
		public int r;
		public int g;
		public int b;

		/// <summary>
		/// Percent values: Kphon = shininess / 100, while Ephon = 100 - roughness, e.g. roughness
		/// 30 → Ephon 70.
		/// </summary>
		public double shininess;
		public double roughness;

		/// <summary>
		/// Each is divided by 100, into Krefr, Kambi and Krefl respectively.
		/// </summary>
		public double transparensy;
		public double selfillum;
		public double reflection;

		/// <summary>
		/// randomness is divided by 100; refraction is passed to IOR unchanged.
		/// </summary>
		public double randomness;
		public double refraction;

		/// <summary>
		/// Serialized under tag 803 only when not null; Equals does not compare it.
		/// </summary>
		public String matID;

		#endregion

		/// <summary>
		/// Copies every public field. The ternaries keep null strings null instead of passing them
		/// to String.Copy, which throws on null. _requireSave is not copied, so a copy stays false
		/// and toBCAD on it writes nothing.
		/// </summary>
		public Material( Material mat )
		{
			type = mat.type;
			name = mat.name == null ? null : String.Copy(mat.name);
			textureFile = mat.textureFile == null ? null : String.Copy(mat.textureFile);
			reflectionFile = mat.reflectionFile == null ? null : String.Copy(mat.reflectionFile);
			
			texture_amount = mat.texture_amount;
			
			textureSizeX = mat.textureSizeX;
			textureSizeY = mat.textureSizeY;
			
			r = mat.r;
			g = mat.g;
			b = mat.b;

			shininess	= mat.shininess;
			roughness	= mat.roughness;

			transparensy	= mat.transparensy;
			selfillum		= mat.selfillum;
			reflection	= mat.reflection;

			randomness	= mat.randomness;
			refraction	= mat.refraction;
			
			matID = mat.matID;

		}

		/// <summary>
		/// All references start null and all numbers zero; setting _requireSave makes the first
		/// toBCAD write the data.
		/// </summary>
		public Material()
		{

			name					= null;
			textureFile				= null;
			reflectionFile			= null;
			matID					= null;

			_requireSave = true;
		}

		/// <summary>
		/// Returns null when file is null; otherwise builds an image pigment. The pattern is loaded
		/// from path + file, a plain concatenation, so path must already end with any separator it
		/// needs. The pigment itself records only the trimmed file name. Tiling is 1×1 at angle
		/// ang; getVisualMaterial then adjusts the modes and, for textures, the weight and
		/// transform.
		/// </summary>
		private PIGM getMATERIAL_PIGM( bCADEditor ctxt, MATERIAL mat, String path, String file, double ang ) 
		{
			if( file == null ) 
			{
				return null;
			}

			PIGM pigm = new PIGM();
			pigm.Image = new IMAGE();

			IMAGE.loadMaterialPattern( ctxt, path + file );

			pigm.Image.patt = file.Trim();

			pigm.Image.TileU = 1;
			pigm.Image.TileV = 1;
			pigm.Image.Angle = ang;

			pigm.Apply = 1;
			pigm.Type = PIGM.BMT_IMAGE;
			pigm.tform = new Tform();
			
			return pigm;
		}

		/// <summary>
		/// Attaches the host MATERIAL of one object and overwrites its fields from this instance.
		/// Auto-smoothing is set at π/3, and Flags is replaced, not combined. Percentages become
		/// fractions, e.g. transparensy 25 → Krefr 0.25.
		/// </summary>
		private MATERIAL getVisualMaterial( bCADEditor ctxt, Tform tf, int object_Renamed, String path, double ang )
		{

			MATERIAL nmat = MATERIAL.attach( ctxt, object_Renamed );

			nmat.autosm = Math.PI / 3;
			nmat.Flags = MATERIAL.TAF_AUTOSMOOTH;

			nmat.Kphon = shininess / 100;
			nmat.Ephon = 100 - roughness;
			
			nmat.Krefr = transparensy / 100;
			nmat.Kambi = selfillum / 100;
			nmat.Krefl = reflection / 100;

			nmat.Krand = randomness / 100;
			nmat.IOR = refraction;

			nmat.r = r / 255.0;
			nmat.g = g / 255.0;
			nmat.b = b / 255.0;

			// A reflection map is built only when a file name is set; otherwise any Refl already
			// on the host material is cleared.
			if( reflectionFile != null ) 
			{
				nmat.Refl = getMATERIAL_PIGM( ctxt, nmat, path, reflectionFile, ang );
			}
			else 
			{
				nmat.Refl = null;
			}

			// Any bump map on the host material is always removed.
			nmat.Bump = null;

			if( textureFile != null ) 
			{
				nmat.Pigm = getMATERIAL_PIGM( ctxt, nmat, path, textureFile, ang );
	
				if( nmat.Pigm != null ) 
				{

					// Without a placement transform the texture gets a new Tform; with one, the
					// texture size and a rotation are folded in.
					if( tf == null ) 
					{
						nmat.Pigm.tform = new Tform();
					}
					else 
					{
						
						// ax is the origin point shared by the scale and the rotation below.
						double[] ax;
						double[] tmp = { 0,0,0 };
						ax = tmp;
						Tform tf1 = new Tform();
						// Scales by textureSizeX and textureSizeY on the first two axes and leaves
						// the third at 1.
						tf1.scale(ax, textureSizeX, textureSizeY, 1);

						Tform tf2 = new Tform();
						tf2.rotate(ax, Math.PI / 2, 0, 0);

						// These two tformTform calls combine tf, the rotation and the scale into
						// tf1. Their order sets how the transforms compose, so swapping them
						// changes the texture placement.
						tf.tformTform( tf2, tf2 );

						tf2.tformTform( tf1, tf1 );

						nmat.Pigm.tform = tf1;

					}

					// Set after the transform, these override getMATERIAL_PIGM's Apply of 1 and
					// fix line image mode and planar mapping.
					nmat.Pigm.Apply = texture_amount;
					nmat.Pigm.Image.Imode = IMAGE.IIM_LINE;
					nmat.Pigm.Mmode = PIGM.TMM_PLANAR;
					nmat.Pigm.Type = PIGM.BMT_IMAGE;
					
				}
			}
			else 
			{
				nmat.Pigm = null;
			}
					
			// Reflection maps use UV-coordinate mapping, unlike the planar texture.
			if( nmat.Refl != null ) 
			{
				nmat.Refl.Mmode = PIGM.TMM_UVCOORD;
			}

			return nmat;
		}

		/// <summary>
		/// Returns false only when getVisualMaterial returned null; apply ignores the result.
		/// </summary>
		private bool setVisualMaterial( bCADEditor ctxt, Tform tf, int object_Renamed, String path, double ang )
		{
			MATERIAL mat = getVisualMaterial( ctxt, tf, object_Renamed, path, ang );

			if( mat == null ) 
			{
				return false;
			}

			mat.apply( ctxt );
			return true;			
		}

		/// <summary>
		/// Keeps only mesh objects, taken either from obj itself or, for a group, from the members
		/// that analyseGroup returns. A first pass marks non-meshes as -1 and counts them out; a
		/// second pass copies the rest in order. For example, members {A mesh, B other, C mesh}
		/// give count 2 and the result {A, C}. A single non-mesh object yields an empty array. The
		/// code relies on -1 never being a real object id.
		/// </summary>
		private int[] getMeshObjects( int obj ) 
		{
			int[] objs;

			if( bCAD.getObjectType( obj ) == bCAD.typeGroup ) 
			{
				objs = bCAD.analyseGroup( obj );
			}
			else 
			{
				int[] tmp = { obj };
				objs = tmp;
			}

			int count = objs.Length;
			for( int i = 0; i < objs.Length; i++ ) 
			{
				if( bCAD.getObjectType( objs[ i ] ) != bCAD.pickMesh )
				{
					objs[ i ] = -1;
					count--;
				}
			}

			int[] meshs = new int[ count ];
			count = 0;
			for( int i = 0; i < objs.Length; i++ ) 
			{
				if( objs[ i ] != -1 ) 
				{
					meshs[ count++ ] = objs[ i ];
				}
			}

			return meshs;

		}

		/// <summary>
		/// Applies this material to every mesh under obj, using the same tf, path and ang for each;
		/// it does nothing when obj holds no meshes.
		/// </summary>
		public virtual void apply( bCADEditor ctxt, Tform tf, int obj, String path, double ang )
		{
			int[] meshs = getMeshObjects( obj );

			for( int i = 0; i < meshs.Length; i++ ) 
			{
				setVisualMaterial( ctxt, tf, meshs[ i ], path, ang );
			}
		}

	   #endregion

		private static readonly ulong[] GUID = { 17996202855659488183UL, 12415394309192775981UL };
		/// <summary>
		/// Key of the object data slot that fromBCAD checks and reads and toBCAD writes.
		/// </summary>
		private static readonly Guid guid = new Guid( "f9bf5b26-3574-43b7-ac4c-575839d7792d" );

		/// <summary>
		/// Read material
		/// </summary>
		/// <param name="id"></param>

		#region static loading methods

		public static Material fromBCAD( int id )
		{
			
			// Only a result of 1 from chkObjectData counts as data being present; anything else
			// returns null.
			if( bCAD.chkObjectData( id, guid ) != 1 ) 
			{
				return null;
			}
		
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream( bCAD.getObjectData( id, guid ) );

			// Any exception during parsing returns null rather than a partly filled material.
			try 
			{
				if( !ElementReader.getElementName(ms).Equals( objName ) ) 
				{
					return null;
				}

				Material obj = new Material();

				// Reads tag/value pairs until the -1 terminator that getBytes writes. Tags 10–13
				// carry ints, 100–109 doubles and 800–803 strings. A field whose tag is absent
				// keeps its constructor default, so a null string reads back as null.
				int element;			
				while( ( element = ms.ReadInt() ) != -1 ) 
				{
					switch( element ) 
					{
						case 10:
							obj.type = ms.ReadInt();
							break;
				

						case 11:
							obj.r = ms.ReadInt();
							break;

						case 12:
							obj.g = ms.ReadInt();
							break;

						case 13:
							obj.b = ms.ReadInt();	
							break;
                            
						case 800:
							obj.name = ms.ReadString();	
							break;
                            
						case 801:
							obj.textureFile = ms.ReadString();	
							break;
                            
						case 802:
							obj.reflectionFile = ms.ReadString();	
							break;

						case 100:
							obj.texture_amount = ms.ReadDouble();
							break;
						
						case 101:
							obj.textureSizeX = ms.ReadDouble();
							break;
						
						case 102:
							obj.textureSizeY = ms.ReadDouble();
							break;

						case 103:
							obj.shininess = ms.ReadDouble();
							break;
						
						case 104:
							obj.roughness = ms.ReadDouble();
							break;
								
						case 105:
							obj.transparensy = ms.ReadDouble();
							break;
						
						case 106:
							obj.selfillum = ms.ReadDouble();
							break;

						case 107:
							obj.reflection = ms.ReadDouble();
							break;

						case 108:
							obj.randomness = ms.ReadDouble();
							break;	
					
						case 109:
							obj.refraction = ms.ReadDouble();
							break;	
					
						case 803:
							obj.matID = ms.ReadString();
							break;	

						// Unknown tags go to ElementReader.readWithSkip instead of failing the
						// load.
						default:
							ElementReader.readWithSkip( element, ms );
							break;
					}
				}

				// A freshly read material matches what is stored, so toBCAD will not rewrite it.
				obj._requireSave = false;
				return obj;
			} 
			catch( System.Exception ) 
			{
				return null;
			}
		}

		/// <summary>
		/// Writes only when _requireSave is set. Nothing in this class sets it again after
		/// construction or loading, so changing fields on a loaded material does not make this call
		/// write.
		/// </summary>
		public virtual void toBCAD( int id )
		{
			if( _requireSave ) 
			{
				bCAD.setObjectData( id, guid, getBytes() );
			}
		}

		/// <summary>
		/// Writes a 0 and objName as the header, then each field under the tag fromBCAD reads it
		/// by, then -1 as the terminator. Ints and doubles are always written; the four strings
		/// only when not null. A new field needs the same tag in both methods.
		/// </summary>
		private byte[] getBytes()
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();

			ms.WriteInt( 0 );
			ms.WriteString( objName );
			
			Utils.writeInt( ms, 10,		type );

			Utils.writeInt( ms, 11,	r );
			Utils.writeInt( ms, 12,	g );
			Utils.writeInt( ms, 13,	b );
			
			if( name != null ) 
			{
				Utils.writeString( ms, 800,			name );
			}

			if( textureFile != null ) 
			{
				Utils.writeString( ms, 801,	textureFile );
			}

			if( reflectionFile != null ) 
			{
				Utils.writeString( ms, 802,reflectionFile );
			}

			Utils.writeDouble( ms, 100,	texture_amount );
			Utils.writeDouble( ms, 101,		textureSizeX );
			Utils.writeDouble( ms, 102,		textureSizeY );
            
			Utils.writeDouble( ms, 103,		shininess );
			Utils.writeDouble( ms, 104,		roughness );
            
			Utils.writeDouble( ms, 105,	transparensy );
			Utils.writeDouble( ms, 106,		selfillum );
			Utils.writeDouble( ms, 107,	reflection );
           
			Utils.writeDouble( ms, 108,	randomness );
			Utils.writeDouble( ms, 109,	refraction );

			if( matID != null ) 
			{
				Utils.writeString( ms, 803,		matID );
			}
			
			ms.WriteInt( -1 );

			return Utils.getBytes( ms );
		}

		/// <summary>
		/// Read from bcad
		/// </summary>
		/// <param name="ctxt"></param>

		public static Material fromBCADObject( bCADEditor ctxt )
		{

			int object_Renamed = 0, text = 0;

			MATERIAL material = MATERIAL.attach( ctxt, object_Renamed );
			OBJECT obj = OBJECT.attach( ctxt, object_Renamed );
			TEXT2 matLabel = (TEXT2)WIRE.attach( ctxt, text, WIRE.attach_info );

			Material mat = new Material();
			// int.Parse throws a FormatException when the object's name is not numeric.
			mat.type = int.Parse( obj.name );
			mat.name = matLabel.str;

			if( material.Pigm == null ) 
			{
				mat.textureFile			= null;

				mat.texture_amount		= 1;
				mat.textureSizeX		= 100;
				mat.textureSizeY		= 100;

			}
			else 
			{
				mat.textureFile			= material.Pigm.Image.patt;

				mat.texture_amount		= material.Pigm.Apply;
				// Sizes are read back from elements 0 and 5 of the pigment transform's dir array.
				mat.textureSizeX		= material.Pigm.tform.dir[  0 ];
				mat.textureSizeY		= material.Pigm.tform.dir[  5 ];

			}

			if( material.Refl == null ) 
			{
				mat.reflectionFile		= null;
			}
			else 
			{
				mat.reflectionFile		= material.Refl.Image.patt;
			}
		
			// Colours and percentages are rounded to whole numbers, reversing getVisualMaterial: r
			// 0.5 → (int)(127.5 + 0.5) = 128, and Kphon 0.374 → (int)37.9 = 37. Fractional
			// percentages therefore do not survive a round trip.
			mat.r					= (int)( material.r * 255 + 0.5);
			mat.g					= (int)( material.g * 255 + 0.5);
			mat.b					= (int)( material.b * 255 + 0.5);
            
			mat.shininess			= (int)( material.Kphon * 100 + 0.5 );
			mat.roughness			= (int)( 100 - material.Ephon + 0.5 );
            
			mat.transparensy		= (int)( material.Krefr * 100 + 0.5 );
			mat.selfillum			= (int)( material.Kambi * 100 + 0.5 );
			mat.reflection			= (int)( material.Krefl * 100 + 0.5 );

			mat.randomness			= (int)( material.Krand * 100 + 0.5 );
			// IOR is copied back without rounding.
			mat.refraction			= material.IOR;

			return mat;

		}
		#endregion

		/// <summary>
		/// Compares field by field: ints exactly, strings through FurUtil.compareObjects, doubles
		/// within FurnitureObject.tolerance. Returns false for null or any object that is not a
		/// Material.
		/// </summary>
		public override bool Equals( Object obj )
		{
			Material o = obj as Material;

			if( o != null ) 
			{
				if( type != o.type )
					return false;
			
				if( !fo.FurUtil.compareObjects( name, o.name ) )
				   return false;

				if( !fo.FurUtil.compareObjects( textureFile, o.textureFile ) )
				   return false;

				if( !fo.FurUtil.compareObjects( reflectionFile, o.reflectionFile ) )
				   return false;

				if( !fo.FurUtil.compareDoubles( texture_amount, o.texture_amount, fo.FurnitureObject.tolerance ) )
				   return false;

				if( !fo.FurUtil.compareDoubles( textureSizeX, o.textureSizeX, fo.FurnitureObject.tolerance ) )
				   return false;

				if( !fo.FurUtil.compareDoubles( textureSizeY, o.textureSizeY, fo.FurnitureObject.tolerance ) )
				   return false;

				if( r != o.r )
					return false;

				if( g != o.g )
					return false;
				
				if( b != o.b )
					return false;

				if( !fo.FurUtil.compareDoubles( shininess, o.shininess, fo.FurnitureObject.tolerance ) )
				   return false;

				if( !fo.FurUtil.compareDoubles( roughness, o.roughness, fo.FurnitureObject.tolerance ) )
				   return false;

				if( !fo.FurUtil.compareDoubles( transparensy, o.transparensy, fo.FurnitureObject.tolerance ) )
				   return false;

				if( !fo.FurUtil.compareDoubles( selfillum, o.selfillum, fo.FurnitureObject.tolerance ) )
				   return false;

				if( !fo.FurUtil.compareDoubles( reflection, o.reflection, fo.FurnitureObject.tolerance ) )
				   return false;

				if( !fo.FurUtil.compareDoubles( randomness, o.randomness, fo.FurnitureObject.tolerance ) )
				   return false;

				if( !fo.FurUtil.compareDoubles( refraction, o.refraction, fo.FurnitureObject.tolerance ) )
				   return false;

				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
