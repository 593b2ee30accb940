/*
 * Fetches the server's texture list and steps through each collected currency. Neither list is
 * changed and no entity is created.
 */
namespace MaterialConvertor
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using CyteRel.Works.Server;
    using CyteRel.Works.Assets;
    class WriteCurrencys
    {
        public static void Write(Currencys currencys)
        {
            List<ITexture> exists = Program.Context.TextureList();

            List<PrepareCurrency> collected = currencys._list;

            for (int i = 0; i < collected.Count; i++)
            {
                PrepareCurrency test = collected[i];

                bool contain = false;
            }
        }
    }
}
