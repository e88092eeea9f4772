/*
 * Holds product search criteria (type, product name, creator) as strings that pass through
 * unchanged.
 */
using System;

namespace RaltaVio.Model.Bus.QueryO
{
    public class ProductsQuery
    {
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }
        public string CreateBy
        {
            get { return _CreateBy; }
            set { _CreateBy = value; }
        }
        /// <summary>
        /// Starts as string.Empty, so an unset criterion reads as empty rather than null unless a
        /// caller assigns null.
        /// </summary>
        private string type = string.Empty;
        private string productName = string.Empty;
        private string _CreateBy = string.Empty;

    }
}
