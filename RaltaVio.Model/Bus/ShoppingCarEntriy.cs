using System;

namespace RaltaVio.Model.Bus
{
	/// <summary>
	/// 购物车条目: one cart line handed to OrderApplyBLL.Submit.
	/// </summary>
	[Serializable]
	public class ShoppingCarEntriy
	{
		public string ProductId { get; set; }
		public string Name { get; set; }
		public decimal Price { get; set; }
		public int Count { get; set; }
		public decimal Total { get; set; }
	}
}
