/*
 * Creates server textures for every collected texture that is marked as used and whose name is not
 * already present. A new texture copies the collected image and name and is put in the "bCAD"
 * category. Its ID and object are stored back on the collected entry for the appearance step to
 * reference.
 */
namespace MaterialConvertor
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CyteRel.Works.Server;
    using CyteRel.Works.Assets;
    class WriteTextures
    {

        public static void Write(Textures textures)
        {
            try
            {
                List<ITexture> exists = null;

                exists = Program.Context.TextureList();
                    
                List<PrepareTexture> collected = textures._list;

                for (int i = 0; i < collected.Count; i++)
                {
                    PrepareTexture test = collected[i];

                    if (!test._used)
                        continue;

                    bool contain = false;

                    for (int j = 0; j < exists.Count; j++)
                    {
                        Texture item = (Texture)exists[j];

                        // Server textures are cast to the concrete Texture type and compared by
                        // FullName. A match leaves the entry's _id and _texture unchanged.
                        if (item.FullName == test._name)
                        {
                            contain = true;
                            break;
                        }
                    }

                    if (!contain)
                    {
                        Texture newItem = new Texture(System.Guid.NewGuid());

                        newItem._image = test._image;
                        newItem.FullName = test.Name;
                        newItem.Name = test.Name;
                        newItem.Category = "bCAD";
                        
                        // Stored before CreateEntity, so the entry keeps these values even if the
                        // server rejects the texture.
                        test._id = newItem.ID;
                        test._texture = newItem;

                        try
                        {
                            // Failures here are ignored per texture so the loop continues. The
                            // outer catch only sees errors from the list or the casts.
                            Program.Context.CreateEntity(newItem);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Textures", MessageBoxButtons.OK);
            }
        }
    }
}
