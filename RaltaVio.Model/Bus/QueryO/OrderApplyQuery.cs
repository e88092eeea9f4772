/*
 * Holds order search criteria as plain strings, including a date range, status and seller. Nothing
 * parses or validates them, and unset fields stay null.
 */
namespace RaltaVio.Model.Bus.QueryO
{
    public class OrderApplyQuery
    {
        private string orderNo;
        /// <summary>
        /// The begin and end dates are kept as unparsed strings; nothing here checks their format
        /// or order.
        /// </summary>
        private string beginDate;
        private string endDate;
        private string orderStatus;
        private string seller;
        private string res_user_no;

        public string OrderNo { get => orderNo; set => orderNo = value; }
        public string BeginDate { get => beginDate; set => beginDate = value; }
        public string EndDate { get => endDate; set => endDate = value; }
        public string OrderStatus { get => orderStatus; set => orderStatus = value; }
        public string Seller { get => seller; set => seller = value; }
        public string Res_user_no { get => res_user_no; set => res_user_no = value; }

    }
}
