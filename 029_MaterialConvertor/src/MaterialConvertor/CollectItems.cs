using System.Collections.Generic;
using System.Windows.Forms;
using galveRa;

namespace MaterialConvertor
{
    /// <summary>
    /// Gathers from the read bank what the writers put on the server: textures, producers,
    /// appearances, physical materials and the materials sorted by type.
    /// </summary>
    public class CollectItems
    {
        public Textures textures = new Textures();
        public Producers producers = new Producers();
        public Appearances appiarances = new Appearances();
        public PhysicalMaterials physicalMaterials = new PhysicalMaterials();
        public Materials materials = new Materials();

        /// <summary>
        /// With fullName a material is named by its folders and name ("A\B\X"), else by its name.
        /// </summary>
        public void CollectAll(MaterialReader reader, TreeNodeObj[] nodes, bool fullName)
        {
            ListObject[] bankTextures = reader.textureList.getArray();
            for (int i = 0; i < bankTextures.Length; i++)
                textures.TryAdd(new PrepareTexture(bankTextures[i].Name.Trim())).Attach(reader.materialPath);

            for (int i = 0; i < nodes.Length; i++)
            {
                if (nodes[i] != null)
                    collect(nodes[i], new List<string>(), fullName);
            }
        }

        /// <summary>
        /// Walks a bin; folders holds the names of the folders between the bin and the node.
        /// </summary>
        private void collect(TreeNode node, List<string> folders, bool fullName)
        {
            foreach (TreeNodeObj child in node.Nodes)
            {
                MaterialProp prop = child.NodeData as MaterialProp;
                if (prop == null)
                {
                    folders.Add(child.Text);
                    collect(child, folders, fullName);
                    folders.RemoveAt(folders.Count - 1);
                }
                else
                {
                    add(prop, folders.ToArray(), fullName);
                }
            }
        }

        private void add(MaterialProp prop, string[] path, bool fullName)
        {
            PrepareMaterial material = new PrepareMaterial(prop);
            material._path = string.Join(MaterialUtil.MATERIAL_DELIMITER.ToString(), path);
            if (fullName)
                material._name = MaterialUtil.getMaterialFullName(material._name, path, true, string.Empty);
            material._material = material._name;

            int type = 1 << material._type;
            material._producerImpl = producers.TryAdd(new PrepareProducer(material._producer, type));
            producers.Type(material._producer, type);

            material._faceApp = useAppearance(material._face);
            material._backApp = useAppearance(material._back);
            material._edgeApp = useAppearance(material._edge);

            material._bodyMaterial = physicalMaterials.TryAdd(new PreparePhysicalMaterial(material));
            materials.TryAdd(material);
        }

        /// <summary>
        /// Marks the appearance and its texture as used; null when the material side has none.
        /// </summary>
        private PrepareAppearance useAppearance(VisualProp vp)
        {
            if (vp == null)
                return null;
            PrepareAppearance appearance = appiarances.TryAdd(new PrepareAppearance(vp));
            appearance._used = true;
            if (appearance._textured)
            {
                PrepareTexture texture = textures.FindByName(appearance._textureName);
                if (texture != null)
                    texture._used = true;
            }
            return appearance;
        }
    }
}
