/*
 * Holds one row of a price table as an editable item and keeps it in step with the database and
 * with a list view row. createPriceItem reads the alias, name and price from a recordset through
 * the column names held in PriceGroup. setNewPrice marks the item as changed, updateListItem shows
 * that state in the list, and updateDB writes the new price back and clears the mark.
 */
using System;
using System.Windows.Forms;

namespace drarebex.sydevia.report
{
    public class PriceItem
    {
        private string alias;
        private string objectName;
        private double originalPrice;
        private double price;
        private bool changed;

        /// <summary>
        /// Returns null when checkAddToReport is set and the row's add-to-report flag is false, so
        /// callers must skip null results.
        /// </summary>
        public static PriceItem createPriceItem(ADODB.RecordsetClass r, PriceGroup pg, bool checkAddToReport)
        {
            if (checkAddToReport)
                if (!((bool)r.Fields[pg.tblAddToReport].Value))
                    return null;

            PriceItem res = new PriceItem();

            res.alias = r.Fields[pg.tblAliasCol].Value.ToString();
            res.objectName = r.Fields[pg.tblNameCol].Value.ToString();
            // Both prices start equal, so a new item is never changed.
            res.originalPrice = res.price = Convert.ToDouble(r.Fields[pg.tblPriceCol].Value.ToString());

            return res;
        }

        private PriceItem()
        {
            alias = null;
            objectName = null;
            originalPrice = 0;
            price = 0;
            changed = false;
        }

        public virtual void setNewPrice(double val)
        {
            // Comparing with originalPrice rather than the last price means that setting the
            // stored value back clears the flag.
            changed = val != originalPrice;
            price = val;
        }

        public virtual void updateDB(DBAccess db, string tbl, ListViewItem item, PriceGroup pg)
        {
            if (!changed)
                return;

            // Only a successful write moves originalPrice and clears the flag and icon; on failure
            // the item stays changed, so a later call tries again.
            if (db.setObjectPrice(tbl, pg.tblAliasCol, pg.tblPriceCol, alias, price))
            {
                originalPrice = price;
                changed = false;
                item.ImageIndex = -1;
            }
        }

        public virtual void updateListItem(ListViewItem item)
        {
            // Image 0 marks a changed row and -1 shows none.
            item.ImageIndex = changed ? 0 : -1;
            // Index 2 is the price because getListItem adds the empty image text, then the name,
            // then the price.
            item.SubItems[2].Text = PriceString;
        }

        public virtual ListViewItem getListItem()
        {
            ListViewItem res = new ListViewItem();

            res.Text = String.Empty; // place for image

            res.SubItems.Add(objectName);
            res.SubItems.Add(PriceString);

            return res;
        }

        public virtual bool Changed
        {
            get
            {
                return changed;
            }
        }

        private string PriceString
        {
            get
            {
                // Rounds to two decimals with '.' as the separator, so every price shown has that
                // form.
                return drarebex.util.Round.round(price, 2, '.', false);
            }
        }

        public override String ToString()
        {
            return objectName;
        }
    }
}
