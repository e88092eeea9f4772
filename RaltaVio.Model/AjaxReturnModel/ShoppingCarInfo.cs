/*
 * Carries two running totals, an integer count and a decimal amount, both starting at zero.
 */
using System;


namespace RaltaVio.Model.AjaxReturnModel
{
    public class ShoppingCarInfo
    {
        public int TotalNumber = 0;
        public Decimal TotalAmount = 0;
    }
}
