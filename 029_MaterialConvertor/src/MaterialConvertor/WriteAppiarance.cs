/*
 * Pushes the collected appearances to the server, reusing any that already exist under the same
 * name and creating the rest. Each processed entry ends with _appearance pointing at the server
 * object or the newly built one, and the material writers read that field later. Textured
 * appearances depend on the texture step having filled _texture and _id first; otherwise they are
 * not created.
 */
namespace MaterialConvertor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using CyteRel.Render;
    using CyteRel.Works.Server;
    using CyteRel.Works.Assets;
    using Appearance = CyteRel.Render.Appearance;

    class WriteAppiarance
    {
        public static void Write(CollectItems collector)
        {
            List<IAppearance> exists = null;

            exists =  Program.Context.AppearanceList();

            List<PrepareAppearance> collected = collector.appiarances._list;

            for (int i = 0; i < collected.Count; i++ )
            {
                PrepareAppearance test = collected[i];

                // Entries not flagged as used are skipped and keep whatever _appearance they had.
                if (!test._used)
                    continue;

                bool contain = false;

                for(int j = 0; j < exists.Count; j++)
                {
                    IAppearance item = exists[j];

                    // Matching is by exact name only. The first server appearance with that name
                    // is linked, and no properties are compared.
                    if(item.Name == test._name)
                    {
                        contain = true;
                        test._appearance = item;
                        break;
                    }
                }

                if(!contain)
                {
                    Appearance newItem = CreateAppearance(test, collector);
                    if(newItem != null)
                    {
                        // CreateEntity is outside any try here, so a server error stops the loop
                        // and reaches the caller.
                        Program.Context.CreateEntity(newItem);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null unless the texture is found by name and has both a built _texture and an
        /// assigned ID. WriteTextures sets these for the textures it creates.
        /// </summary>
        private static TexturedMaterial Create(string name, Textures textures)
        {
            PrepareTexture test = textures.FindByName(name);

            if (test == null)
                return null;
            if (test._texture == null)
                return null;
            if (test._id == Guid.Empty)
                return null;

            return new TexturedMaterial(test._texture, test._id);        
        }

        private static Appearance CreateAppearance(PrepareAppearance test, CollectItems collector)
        {
            try
            {
                Appearance appearance = new Appearance(test._name, Guid.NewGuid());

                appearance.Bump = null;

                // A textured entry with a blank texture name is still created, just without a face
                // material. A named texture that cannot be resolved aborts creation with null.
                if (test._textured)
                {
                    string textureName = test._textureName == null ? string.Empty : test._textureName.Trim();
                    if (!string.IsNullOrEmpty(textureName))
                    {
                        TexturedMaterial material = Create(textureName, collector.textures);

                        if (material == null)
                            return null;

                        appearance.FaceMaterial = material;
                    }
                }
                else
                {
                    // Alpha is fixed at 255, so solid colors are opaque.
                    Color color = Color.FromArgb(255, test._R, test._G, test._B);
                    SolidFillMaterial material = new SolidFillMaterial(color);

                    appearance.FaceMaterial = material;
                }

                appearance.CategoryName = "bCAD";
                appearance.Isotropic = !test._textured;
                appearance._randomness = test._randomness;
                appearance._reflection = test._reflection;
                appearance._refraction = test._refraction;
                appearance._roughness = test._roughness;
                appearance._selfillum = test._selfillum;
                appearance._shininess = test._shininess;
                appearance._size_x = test._size_x;
                appearance._size_y = test._size_y;
                appearance._textureAmount = test._textureAmount;
                appearance._textured = test._textured;
                appearance._transparensy = test._transparensy;
                
                // Set before the entity is created on the server, so the link exists even if
                // Write's CreateEntity call later fails.
                test._appearance = appearance;

                return appearance;
            }
            catch (Exception e)
            {
                // The error is shown to the user, and returning null makes Write skip this entry.
                MessageBox.Show(e.Message, "Appearance", MessageBoxButtons.OK);
            }

            return null;

        }
    }
}
