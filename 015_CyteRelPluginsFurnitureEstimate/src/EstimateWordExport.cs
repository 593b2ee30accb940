// The estimate's Word output (written from its caller, EstimateForm.createWordDoc, as it was not in the tree): one
// document for each paper the order asks for (account, contract, invoice), made from the vendor's template for it, or
// one plain document when none is asked for. Each gets the vendor's and the order's data as document variables and
// the estimate table (EstimateWordTable); Word is then shown with them.
namespace CyteRel.Plugins.Furniture.Estimate
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Word;
    using wordexp;

    /// <summary>
    /// Holds the owner form, the vendor's and the order's settings and the estimate rows from
    /// construction; export reads them each time it is called, so a second call builds the
    /// documents anew.
    /// </summary>
    public class EstimateWordExport
    {
        private readonly Form m_owner;
        private readonly VendorSettings m_vendor;
        private readonly OrderSettings m_order;
        private readonly EstimateWordItem[] m_items;

        public EstimateWordExport(Form owner, VendorSettings vendor, OrderSettings order, EstimateWordItem[] items)
        {
            m_owner = owner;
            m_vendor = vendor;
            m_order = order;
            m_items = items;
        }

        public void export()
        {
            // The templates are listed in a fixed order (account, contract, invoice), and the
            // documents are made in that order; if, for example, account and invoice are asked
            // for, two documents are made.
            List<string> templates = new List<string>();
            if (m_order.CreateAccount)
                templates.Add(m_vendor.AccountTemplate);
            if (m_order.CreateContract)
                templates.Add(m_vendor.ContractTemplate);
            if (m_order.CreateInvoice)
                templates.Add(m_vendor.InvoiceTemplate);
            // With no paper asked for, the list still gets one entry, so the loop below makes one
            // document.
            if (templates.Count == 0)
                templates.Add(string.Empty);

            // One Word application serves every document of the loop, and it is made visible only
            // at the end, after all documents are filled.
            Microsoft.Office.Interop.Word.Application app = WordUtils.getWord(true);
            foreach (string template in templates)
            {
                Document doc = WordUtils.createDocument(app, template, true);
                // getVariables builds a fresh array on each pass, so each document gets the values
                // read from the settings at that moment.
                WordUtils.setWordVariable(doc, getVariables());
                // Each document gets its own table object over the same rows. The sum, discount
                // and total are set on it before addTable, the call that is given the document and
                // its whole content range.
                EstimateWordTable table = new EstimateWordTable(m_items);
                table.CalculatePrice = m_order.Sum;
                table.Discaunt = m_order.Discount;
                table.Price = m_order.TotalSum;
                table.addTable(doc, doc.Content);
            }
            app.Visible = true;
        }

        private WordVar[] getVariables()
        {
            // The chief's name joins surname, name and patronymic with single spaces, so an empty
            // part leaves an extra space. Sum, TotalSum and AdvanceSum go through
            // MoneyWork.getPriceString, while Discount and Advance use plain ToString, and the
            // date uses the current culture's short form.
            return new WordVar[] {
                new WordVar("Organization", m_vendor.Organization),
                new WordVar("Chief", m_vendor.ChiefSurname + " " + m_vendor.ChiefName + " " + m_vendor.ChiefPatronymic),
                new WordVar("Address", m_vendor.Address),
                new WordVar("Phone", m_vendor.Phone),
                new WordVar("Email", m_vendor.Email),
                new WordVar("INN", m_vendor.INN),
                new WordVar("KPP", m_vendor.KPP),
                new WordVar("NumRS", m_vendor.NumRS),
                new WordVar("BankName", m_vendor.BankName),
                new WordVar("BIK", m_vendor.BIK),
                new WordVar("NumKS", m_vendor.NumKS),
                new WordVar("OKONH", m_vendor.OKONH),
                new WordVar("OKPO", m_vendor.OKPO),
                new WordVar("BankLocation", m_vendor.BankLocation),
                new WordVar("OrderNum", m_order.OrderDescriptor),
                new WordVar("Date", m_order.getDate().ToShortDateString()),
                new WordVar("Sum", fo.MoneyWork.getPriceString(m_order.Sum)),
                new WordVar("Discount", m_order.Discount.ToString()),
                new WordVar("TotalSum", fo.MoneyWork.getPriceString(m_order.TotalSum)),
                new WordVar("Advance", m_order.Advance.ToString()),
                new WordVar("AdvanceSum", fo.MoneyWork.getPriceString(m_order.AdvanceSum)),
                new WordVar("Currency", m_order.CurrencyIndication)
            };
        }
    }
}
