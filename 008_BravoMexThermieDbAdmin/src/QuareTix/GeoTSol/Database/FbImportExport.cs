/*
 * Writes products to an XML file and reads such a file back into the database through
 * FbRepository. Export turns each product into an element with attributes and puts its Data in the
 * element's text. Import rebuilds the products, marks every one user defined, and hands the whole
 * list to a single Save. On any exception, both methods print its message to the console and
 * return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace QuareTix.GeoTSol.Database
{
    /// <summary>
    /// Carries user defined products between databases in a .tcomp file: an XML document with one
    /// Product element per product, its parameters as the element's text.
    /// </summary>
    public class FbImportExport
    {
        private const string RootElement = "TComp";
        private const string ProductElement = "Product";
        /// <summary>
        /// Written to the root's Version attribute; import does not read it.
        /// </summary>
        private const string FileVersion = "1";

        private readonly FbRepository _repository;

        public FbImportExport(FbRepository repository)
        {
            _repository = repository;
        }

        public bool ExportToTCOMP(IEnumerable<Product> products, string fileName)
        {
            try
            {
                // XElement drops null attributes, so a product without Manufacturer or Modified
                // simply has no such attribute. A null Name makes XAttribute throw, and because
                // the document is built before Save, no file is written in that case.
                var document = new XDocument(new XElement(RootElement,
                    new XAttribute("Version", FileVersion),
                    products.Select(p => new XElement(ProductElement,
                        new XAttribute("Id", p.Id.ToString("D")),
                        new XAttribute("ProductType", p.ProductType.ToString(CultureInfo.InvariantCulture)),
                        p.Manufacturer == null ? null : new XAttribute("Manufacturer", p.Manufacturer),
                        new XAttribute("Name", p.Name),
                        p.Modified.HasValue ? new XAttribute("Modified", p.Modified.Value) : null,
                        p.Data))));
                document.Save(fileName);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>Every product of the file lands in the database as user defined, or none does.</summary>
        public bool ImportFromTCOMP(string fileName)
        {
            try
            {
                XElement root = XDocument.Load(fileName).Root;
                // A well-formed XML file with another root name is refused before anything is
                // saved.
                if (root == null || root.Name != RootElement)
                {
                    Console.WriteLine("Not a product file: " + fileName);
                    return false;
                }
                // A missing Id or ProductType makes Guid.Parse or the int cast throw, which aborts
                // the import before Save. Data keeps the empty-element distinction: <Product .../>
                // gives null, while <Product ...></Product> gives an empty string.
                List<Product> products = root.Elements(ProductElement).Select(e => new Product
                {
                    Id = Guid.Parse((string)e.Attribute("Id")),
                    ProductType = (int)e.Attribute("ProductType"),
                    Manufacturer = (string)e.Attribute("Manufacturer"),
                    Name = (string)e.Attribute("Name"),
                    UserDefined = true,
                    Data = e.IsEmpty ? null : e.Value,
                    Modified = (DateTime?)e.Attribute("Modified"),
                }).ToList();
                // One Save call runs in one transaction, so a failure there leaves none of these
                // products written.
                _repository.Save(products);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }
    }
}
