/*
 * Tests the shop business layer: orders, order items, payment gateways, products, product type
 * trees, delivery addresses and admin menus, each reached through a GetInstance singleton. Every
 * test runs inside TestSite.Run, sometimes after signing a user in. It seeds rows, then asserts on
 * the DataTables, lists, web controls, static files and XML the BLLs return or write.
 * StoreProduct, StoreOrder and StoreMenu seed through plain Insert, so rules that live in Submit
 * (stock, numbering, pages) are skipped. SubmitType goes through SubMit, so ancestor rows and type
 * pages exist. Checks such as Assert.Empty(bll.Select()) only hold if Run starts each test with no
 * stored rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;
using System.Xml;
using RaltaVio.Business.BaseInfoMng;
using RaltaVio.Business.Bus;
using RaltaVio.Business.NewsManager;
using RaltaVio.Model.Bus;
using RaltaVio.Model.Bus.QueryO;
using RaltaVio.Model.NewsManager;
using RaltaVio.Model.NewsManager.QueryO;
using Xunit;
using AppContext = RaltaVio.Model.AppContext;

namespace RaltaVio.Tests.Business
{
    /// <summary>
    /// Orders, order items, payment gateways, products, product types, delivery addresses and admin menus
    /// (B19-B25), and the rules they rest on.
    /// </summary>
    public class BusPartTwoTests
    {
        [Fact]
        public void B19_Orders()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("shop");
                // Stocks are 10 and 1, so the two-unit ink line below asks for more than is in
                // stock.
                Products pen = StoreProduct("Pen", 1, "shop", 10, new DateTime(2020, 3, 1));
                Products ink = StoreProduct("Ink", 1, "shop", 1, new DateTime(2020, 3, 1));
                OrderApplyBLL bll = OrderApplyBLL.GetInstance();
                OrderApply order = new OrderApply { OrderStatus = 1, ProductSeller = "shop", ResUserNo = "buyer" };
                bll.Submit(order, new List<ShoppingCarEntriy>
                {
                    new ShoppingCarEntriy { ProductId = pen.Seqno.ToString(), Name = "Pen", Price = 2.5m, Count = 3, Total = 7.5m },
                    new ShoppingCarEntriy { ProductId = ink.Seqno.ToString(), Name = "Ink", Price = 4m, Count = 2, Total = 8m }
                });

                OrderApply stored = bll.Get(new OrderApply.Key(order.OrderApplyId));
                // The order number is today's yyyyMMdd followed by the generated id left-padded
                // with zeros to ten digits. For example, id 42 gives the date prefix plus
                // "0000000042".
                Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + order.OrderApplyId.ToString().PadLeft(10, '0'), stored.OrderNo);
                Assert.Equal(stored.OrderNo, bll.GetOrderinfo(order.OrderApplyId).Rows[0]["Order_NO"]);
                Assert.Equal("buyer", bll.GetUsernoByOrderid(order.OrderApplyId.ToString()));
                Assert.Equal("shop", bll.GetSellerByOrderid(order.OrderApplyId.ToString()));
                IList items = OrderApplyItemBLL.GetInstance().SearchByOrderSeqno(order.OrderApplyId.ToString());
                // Items come back in cart order. Tatol carries the cart Total, and the decimals
                // print as "7.5" and "8".
                Assert.Equal(new[] { "Pen:3:7.5", "Ink:2:8" }, items.Cast<OrderApplyItem>().Select(i => i.ProductName + ":" + i.Count + ":" + i.Tatol).ToArray());
                Assert.Equal(7, ProductsBLL.GetInstance().Get(new Products.Key(pen.Seqno)).Stocks);
                Assert.Equal(0, ProductsBLL.GetInstance().Get(new Products.Key(ink.Seqno)).Stocks);

                order.OrderStatus = 2;
                // The one-argument Submit updates the order's own fields; the status change shows
                // in the buyer's listing below.
                bll.Submit(order);
                Assert.Equal("2", bll.SearchMyOrder("buyer").Rows[0]["Order_Status"].ToString());
                Assert.Equal("已付款", bll.StatusCn("2"));
                Assert.Equal("Shipped", bll.StatusEn("3"));
                // Code 5 has no label, so StatusEn returns the empty string rather than throwing.
                Assert.Equal("", bll.StatusEn("5"));

                bll.Delete(order.OrderApplyId.ToString());
                Assert.Empty(bll.Select());
            });
        }

        [Fact]
        public void Orders_Searches_FilterByPartyStatusNumberAndWholeDays()
        {
            TestSite.Run(() =>
            {
                // The dates sit on day edges. A1 is the last second before a begin date of 3-4, A3
                // is the last second of an end date of 3-5, B4 lacks the "A" prefix, A5 belongs to
                // another seller and A6 falls after the range.
                StoreOrder("A1", 1, "shop", "o'neil", new DateTime(2020, 3, 3, 23, 59, 59));
                StoreOrder("A2", 1, "shop", "o'neil", new DateTime(2020, 3, 4));
                StoreOrder("A3", 2, "shop", "bob", new DateTime(2020, 3, 5, 23, 59, 59));
                StoreOrder("B4", 1, "shop", "bob", new DateTime(2020, 3, 5, 12, 0, 0));
                StoreOrder("A5", 1, "other", "o'neil", new DateTime(2020, 3, 5));
                StoreOrder("A6", 1, "shop", "bob", new DateTime(2020, 3, 6));
                OrderApplyBLL bll = OrderApplyBLL.GetInstance();

                // The range takes whole days: A3 at 23:59:59 on the end day is still in. The
                // result is newest first by date, so A3 comes before B4 even though B4 was stored
                // later.
                Assert.Equal(new[] { "A3", "B4", "A2" }, Numbers(bll.SearchSellerOrderList(new OrderApplyQuery { Seller = "shop", BeginDate = "2020-3-4", EndDate = "2020-3-5" })));
                // Status "1" drops A3, whose status is 2.
                Assert.Equal(new[] { "B4", "A2" }, Numbers(bll.SearchSellerOrderList(new OrderApplyQuery { Seller = "shop", BeginDate = "2020-3-4", EndDate = "2020-3-5", OrderStatus = "1" })));
                // The number fragment "A" keeps every shop order except B4, across all dates.
                Assert.Equal(new[] { "A6", "A3", "A2", "A1" }, Numbers(bll.SearchSellerOrderList(new OrderApplyQuery { Seller = "shop", OrderNo = "A" })));
                // The buyer filter crosses sellers (A5 is "other") and works with an apostrophe in
                // the name.
                Assert.Equal(new[] { "A5", "A2", "A1" }, Numbers(bll.SearchBuyOrderList(new OrderApplyQuery { Res_user_no = "o'neil" })));
                // BeginDate is also accepted as month/day/year. Only A5, on 3-5, is on or after
                // it.
                Assert.Equal(new[] { "A5" }, Numbers(bll.SearchBuyOrderList(new OrderApplyQuery { Res_user_no = "o'neil", BeginDate = "3/5/2020", OrderStatus = "1" })));
                // SearchMyOrder lists B4 ahead of A3 although A3 is later in the day. It follows
                // reverse storing order, not the date order of the seller search.
                Assert.Equal(new[] { "A6", "B4", "A3" }, Numbers(bll.SearchMyOrder("bob")));
                // OrderStatus is parsed as a number, so a non-numeric value surfaces as
                // FormatException.
                Assert.Throws<FormatException>(() => bll.SearchBuyOrderList(new OrderApplyQuery { OrderStatus = "paid" }));
            });
        }

        [Fact]
        public void Orders_MyOrderStat_CountsTheSignedInSellersOrdersByStatus()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("shop");
                // Shop's statuses 1, 1, 3, 4, 4, 4 give counts 2, 0, 1, 3 for statuses 1 to 4.
                foreach (int status in new[] { 1, 1, 3, 4, 4, 4 })
                {
                    StoreOrder("N", status, "shop", "bob", new DateTime(2020, 3, 5));
                }
                // This status-2 order belongs to "other". Moduel2 stays 0, which shows the stat
                // covers only the signed-in seller.
                StoreOrder("N", 2, "other", "bob", new DateTime(2020, 3, 5));

                // MyOrderStat returns a single row with one count column per status, named Moduel1
                // to Moduel4.
                DataRow stat = Assert.Single(OrderApplyBLL.GetInstance().MyOrderStat().Rows.Cast<DataRow>());
                Assert.Equal(new[] { "2", "0", "1", "3" }, new[] { "Moduel1", "Moduel2", "Moduel3", "Moduel4" }.Select(c => stat[c].ToString()).ToArray());
            });
        }

        [Fact]
        public void B20_OrderItems()
        {
            TestSite.Run(() =>
            {
                Products pen = StoreProduct("Pen", 1, "shop", 10, new DateTime(2020, 3, 1));
                OrderApplyItemBLL bll = OrderApplyItemBLL.GetInstance();
                // Each Submit names its order id as a string. Items for orders 7 and 8 together
                // take 4 + 1 from the pen's stock of 10, leaving 5.
                bll.Submit(new List<OrderApplyItem> { Item(7, pen.Seqno, "Pen", 4) }, "7");
                bll.Submit(new List<OrderApplyItem> { Item(8, pen.Seqno, "Pen", 1) }, "8");

                OrderApplyItem item = Assert.Single(bll.SearchByOrderSeqno("7").Cast<OrderApplyItem>());
                // Item fixes UnitPrice at 19.99, so four units give a Tatol of 4 × 19.99 = 79.96.
                Assert.Equal(new object[] { "Pen", 4, 7, 19.99, 79.96 }, new object[] { item.ProductName, item.Count, item.OrderApplyId, item.UnitPrice, item.Tatol });
                Assert.Equal("Pen", Assert.Single(bll.SearchOrderItemByOrderId(8).Rows.Cast<DataRow>())["Product_Name"]);
                Assert.Equal(5, ProductsBLL.GetInstance().Get(new Products.Key(pen.Seqno)).Stocks);
            });
        }

        [Fact]
        public void OrderItems_Submit_ReplacesTheOrdersItems_StockStopsAtZero_UnknownProductsPass()
        {
            TestSite.Run(() =>
            {
                Products pen = StoreProduct("Pen", 1, "shop", 5, new DateTime(2020, 3, 1));
                OrderApplyItemBLL bll = OrderApplyItemBLL.GetInstance();
                // Product 999 does not exist, yet its line is stored (two items) and no stock
                // update fails.
                bll.Submit(new List<OrderApplyItem> { Item(7, pen.Seqno, "Pen", 2), Item(7, 999, "Gone", 1) }, "7");
                Assert.Equal(2, bll.SearchByOrderSeqno("7").Count);
                // Resubmitting order 7 replaces its items. Stock ends at 4 = 5 - 1, so the earlier
                // 2 units are given back before the new count is taken.
                bll.Submit(new List<OrderApplyItem> { Item(7, pen.Seqno, "Pen", 1) }, "7");
                Assert.Equal(4, ProductsBLL.GetInstance().Get(new Products.Key(pen.Seqno)).Stocks);

                // Nine units against a restored stock of 5 are still stored as 9, while the stock
                // stops at 0.
                bll.Submit(new List<OrderApplyItem> { Item(7, pen.Seqno, "Pen", 9) }, "7");
                Assert.Equal(9, Assert.Single(bll.SearchByOrderSeqno("7").Cast<OrderApplyItem>()).Count);
                Assert.Equal(0, ProductsBLL.GetInstance().Get(new Products.Key(pen.Seqno)).Stocks);
                // A non-numeric order id yields an empty list, not an exception.
                Assert.Empty(bll.SearchByOrderSeqno("x"));
            });
        }

        [Fact]
        public void B21_PaymentGateways()
        {
            TestSite.Run(() =>
            {
                PaymentapiBLL bll = PaymentapiBLL.GetInstance();
                Paymentapi ali = new Paymentapi { Name = "Alipay", Code = "ali", Fee = 0.6 };
                // Subimt returns true both for the insert and, once Seqno is set, for the update
                // of the same gateway.
                Assert.True(bll.Subimt(ali));
                ali.Name = "Alipay O'Neil";
                Assert.True(bll.Subimt(ali));
                Assert.True(bll.Subimt(new Paymentapi { Name = "Bank", Code = "bank" }));

                // Search matches a name fragment that contains an apostrophe; only the renamed
                // Alipay row qualifies.
                Assert.Equal("ali", Assert.Single(bll.Search("y O'N").Rows.Cast<DataRow>())["Code"]);
                Assert.Equal(new object[] { "Alipay O'Neil", 0.6 }, new object[] { bll.GetPaymentapiByCode("ali").Name, bll.GetPaymentapiByCode("ali").Fee });
                Assert.Null(bll.GetPaymentapiByCode("o'x"));
                DropDownList list = new DropDownList();
                bll.BindData(list);
                // BindData puts a placeholder with value "0" first, then one Name=Code item per
                // gateway in storing order.
                Assert.Equal(new[] { "请选择=0", "Alipay O'Neil=ali", "Bank=bank" }, list.Items.Cast<ListItem>().Select(i => i.Text + "=" + i.Value).ToArray());

                MypaymentBLL.GetInstance().Insert(new Mypayment { Paycode = "ali", Createby = "u1" });
                MypaymentBLL.GetInstance().Insert(new Mypayment { Paycode = "ali", Createby = "u2" });
                MypaymentBLL.GetInstance().Insert(new Mypayment { Paycode = "bank", Createby = "u1" });
                // Deleting a gateway also removes the Mypayment rows using its code (both u1's and
                // u2's "ali" rows), leaving the "bank" row.
                bll.DeletePayMent(new Paymentapi.Key(ali.Seqno));
                Assert.Equal("bank", Assert.Single(bll.Select()).Code);
                Assert.Equal("bank", Assert.Single(MypaymentBLL.GetInstance().Select()).Paycode);
            });
        }

        [Fact]
        public void B22_Products()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                ProductsType pens = SubmitType("Pens", 0, 1);
                ProductsBLL bll = ProductsBLL.GetInstance();
                Products p = new Products { Title = "Red pen", Type = pens.Seqno, Descr = "<p>red</p>", Licd = 2052, Price = 19.99, MailPrice = 0.6 };
                // The third argument is null here. Pictures are listed out of sequence order,
                // b.png (2) before a.png (1), to show that GetOnePic picks by Sequence.
                int id = bll.Submit(p, new ArrayList { Picture("b.png", 2), Picture("a.png", 1) }, null);
                bll.Submit(new Products { Title = "Blue pen", Type = pens.Seqno, Licd = 2052 }, new ArrayList(), null);

                Assert.Equal(p.Seqno, id);
                Products stored = bll.Get(new Products.Key(id));
                // An empty Code is filled with the new id, and both creator fields come from the
                // signed-in user u1.
                Assert.Equal(new[] { id.ToString(), "u1", "u1" }, new[] { stored.Code, stored.Createby, stored.Lasteupdateby });
                Assert.Equal(new[] { 19.99, 0.6 }, new[] { stored.Price, stored.MailPrice });
                Assert.Equal(2, FileListBLL.GetInstance().GetFilesByProductId(id.ToString(), RaltaVio.FrameWork.FileType.产品图片).Count);
                // Submit writes a static page named Add_<code>.htm under the creator's Html
                // folder, holding the product description.
                Assert.Contains("<p>red</p>", File.ReadAllText(TestSite.MapPath("~/Html/u1/Add_" + id + ".htm")));
                // GetOnePic returns the lowest-Sequence picture, a.png, prefixed with
                // ImgUpLoadShowPath.
                Assert.Equal(AppContext.ImgUpLoadShowPath + "a.png", ProductsBLL.GetOnePic(id.ToString()));
                Assert.Equal("Red pen", ProductsBLL.GetProductName(id.ToString()));

                // The lower-case fragment "red" finds "Red pen" but not "Blue pen".
                Assert.Equal(new[] { "Red pen" }, Titles(bll.Search(new ProductsQuery { Type = pens.Seqno.ToString(), ProductName = "red", CreateBy = "u1" })));
                ProductsQuery byType = new ProductsQuery { Type = pens.Seqno.ToString(), CreateBy = "u1" };
                Assert.Equal(2, bll.SearchCount(byType));
                Assert.Equal(2, bll.Search(byType, 1, 10).Rows.Count);
                // This overload takes a raw filter expression instead of a query object.
                Assert.Equal(new[] { "Blue pen" }, Titles(bll.Search("Title like '%Blue%'")));

                string folder = TestSite.MapPath("~/UpLoadFile/u1/");
                // Both picture folders get a.png (a picture of this product) and c.png (belonging
                // to none).
                foreach (string sub in new[] { "bigimg/", "smallimg/" })
                {
                    Directory.CreateDirectory(folder + sub);
                    File.WriteAllText(folder + sub + "a.png", "a");
                    File.WriteAllText(folder + sub + "c.png", "c");
                }
                // Delete removes the product and deletes its pictures' files from both bigimg and
                // smallimg. The unrelated c.png files must survive.
                Assert.True(bll.Delete(id.ToString()));
                Assert.Null(bll.Get(new Products.Key(id)));
                Assert.False(File.Exists(folder + "bigimg/a.png") || File.Exists(folder + "smallimg/a.png"));
                Assert.True(File.Exists(folder + "bigimg/c.png") && File.Exists(folder + "smallimg/c.png"));
            });
        }

        [Fact]
        public void Products_SearchByType_ListTakesChildTypes_PagedTakesTheWholeSubTree()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                ProductsType top = SubmitType("Top", 0, 1);
                ProductsType child = SubmitType("Child", top.Seqno, 2);
                ProductsType grandchild = SubmitType("Grandchild", child.Seqno, 3);
                StoreProduct("in top", top.Seqno, "u1", 0, new DateTime(2020, 3, 1));
                StoreProduct("in child", child.Seqno, "u1", 0, new DateTime(2020, 3, 2));
                StoreProduct("in grandchild", grandchild.Seqno, "u1", 0, new DateTime(2020, 3, 3));
                StoreProduct("other's", top.Seqno, "u2", 0, new DateTime(2020, 3, 4));
                ProductsBLL bll = ProductsBLL.GetInstance();

                // Without a creator, the list search takes products of the type and its direct
                // child types. "in grandchild" is missing, and u2's product is included, newest
                // date first.
                Assert.Equal(new[] { "other's", "in child", "in top" }, Titles(bll.Search(new ProductsQuery { Type = top.Seqno.ToString() })));
                ProductsQuery query = new ProductsQuery { Type = top.Seqno.ToString(), CreateBy = "u1" };
                // With a creator, count and paged search cover the whole subtree (three products)
                // but only that creator's.
                Assert.Equal(3, bll.SearchCount(query));
                Assert.Equal(new[] { "in grandchild", "in child", "in top" }, bll.Search(query, 1, 5).Rows.Cast<DataRow>().Select(r => r["Title"]).ToArray());
            });
        }

        [Fact]
        public void Products_PagedSearch_PagesByNameAndCreator_WithItsDate()
        {
            TestSite.Run(() =>
            {
                for (int i = 1; i <= 5; i++)
                {
                    StoreProduct("pen " + i, 1, "u1", 0, new DateTime(2020, 3, i));
                }
                StoreProduct("ink", 1, "u1", 0, new DateTime(2020, 3, 9));
                StoreProduct("pen 6", 1, "u2", 0, new DateTime(2020, 3, 9));
                ProductsBLL bll = ProductsBLL.GetInstance();
                // The padded name " pen " still matches "pen 1" to "pen 5", so the fragment is
                // trimmed. "ink" and u2's "pen 6" are excluded, giving 5.
                ProductsQuery query = new ProductsQuery { ProductName = " pen ", CreateBy = "u1" };

                Assert.Equal(5, bll.SearchCount(query));
                // Pages run newest first: pen 5, pen 4 | pen 3, pen 2 | pen 1. Page 2 of size 2 is
                // therefore pen 3 and pen 2, and page 3 has one row. PRODUCTDATE is year-month-day
                // without zero padding.
                DataTable page = bll.Search(query, 2, 2);
                Assert.Equal(new[] { "pen 3:2020-3-3", "pen 2:2020-3-2" }, page.Rows.Cast<DataRow>().Select(r => r["Title"] + ":" + r["PRODUCTDATE"]).ToArray());
                Assert.Single(bll.Search(query, 3, 2).Rows);
                Assert.Equal(0, bll.SearchCount(new ProductsQuery { CreateBy = "o'neil" }));
                // An empty filter expression returns no rows rather than all products.
                Assert.Empty(bll.Search(""));
            });
        }

        [Fact]
        public void Products_Resubmit_KeepsTheListedPicturesOnly()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                ProductsBLL bll = ProductsBLL.GetInstance();
                // An explicit Code is kept on resubmit and names the static page (Add_P-1.htm)
                // instead of the id.
                Products p = new Products { Title = "Pen", Code = "P-1", Licd = 2052 };
                bll.Submit(p, new ArrayList { Picture("a.png", 1), Picture("b.png", 2) }, null);
                ArrayList pictures = FileListBLL.GetInstance().GetFilesByProductId(p.Seqno.ToString(), RaltaVio.FrameWork.FileType.产品图片);
                string big = TestSite.MapPath("~/UpLoadFile/u1/bigimg/");
                Directory.CreateDirectory(big);
                File.WriteAllText(big + "a.png", "a");

                p.Title = "Red pen";
                // The new list keeps b.png (the stored record at index 1) and adds c.png. a.png is
                // left out, so its record and its bigimg file are removed. Submit returns the
                // existing Seqno rather than a new one.
                Assert.Equal(p.Seqno, bll.Submit(p, new ArrayList { pictures[1], Picture("c.png", 3) }, null));
                Assert.Equal("P-1", bll.Get(new Products.Key(p.Seqno)).Code);
                Assert.Equal(new[] { "b.png", "c.png" }, FileListBLL.GetInstance().GetFilesByProductId(p.Seqno.ToString(), RaltaVio.FrameWork.FileType.产品图片).Cast<FileList>().Select(f => f.FileName).ToArray());
                Assert.False(File.Exists(big + "a.png"));
                Assert.Contains("Red pen", File.ReadAllText(TestSite.MapPath("~/Html/u1/Add_P-1.htm")));
                // Unknown product ids give empty strings from both static lookups.
                Assert.Equal("", ProductsBLL.GetOnePic("999"));
                Assert.Equal("", ProductsBLL.GetProductName("999"));
            });
        }

        [Fact]
        public void B23_ProductTypes()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                ProductsTypeBLL bll = ProductsTypeBLL.GetInstance();
                ProductsType a = SubmitType("A", 0, 1);
                ProductsType b = SubmitType("B", a.Seqno, 2);
                ProductsType c = SubmitType("C", b.Seqno, 3);
                ProductsType d = SubmitType("D", 0, 1);

                // As with products, an empty Code defaults to the id. The TypeList_<id>.htm page
                // holds the type's Content.
                Assert.Equal(c.Seqno.ToString(), bll.Get(new ProductsType.Key(c.Seqno)).Code);
                Assert.Contains("C content", File.ReadAllText(TestSite.MapPath("~/Html/u1/TypeList_" + c.Seqno + ".htm")));
                // SubMit records every ancestor of a type, not just its parent. C therefore has
                // both A and B.
                Assert.Equal(new[] { a.Seqno, b.Seqno }, ParentsOf(c));
                Assert.Equal(4, ProductsTypeBLL.GetTypeList("u1", 2052).Count);
                // GetPathName joins titles root first with "～".
                Assert.Equal("A～B～C", bll.GetPathName(c.Seqno.ToString()));
                Assert.Equal("C", bll.GetClassNameByTreeId(c.Seqno.ToString()));
                Assert.Equal("C text", bll.ShowDescr(c.Seqno.ToString()));
                int parent = 0;
                // GetParentNameById returns the node's own title and writes its Parentid into the
                // ref argument: A's id for B.
                Assert.Equal("B", bll.GetParentNameById(b.Seqno, ref parent));
                Assert.Equal(a.Seqno, parent);
                Products pen = StoreProduct("Pen", c.Seqno, "u1", 0, new DateTime(2020, 3, 1));
                // The product path uses escaped ">" separators and ends with the product title.
                Assert.Equal("A&gt;B&gt;C&gt;Pen", bll.GetClassNameByProductId(pen.Seqno.ToString()));
                // GetSubTreeType lists the given id and all descendants, comma-separated.
                Assert.Equal(string.Join(",", a.Seqno, b.Seqno, c.Seqno), bll.GetSubTreeType(a.Seqno.ToString()));
                // Of the ids "A, D", only B is returned. C (a grandchild) and the given ids
                // themselves are absent.
                Assert.Equal(b.Seqno.ToString(), bll.GetSubTreeId(a.Seqno + ", " + d.Seqno));

                // Moving B under D must rewrite C's ancestors too: A disappears and D appears.
                b.Parentid = d.Seqno;
                bll.SubMit(b);
                Assert.Equal(new[] { b.Seqno, d.Seqno }, ParentsOf(c));
                Assert.Equal("D～B～C", bll.GetPathName(c.Seqno.ToString()));

                // Dict.TypeTree is a cache keyed by type id. Deleting D's subtree (D, B, C)
                // empties B's entry, and only A is left in storage.
                Assert.Equal("B", Dict.TypeTree[b.Seqno].Title);
                bll.DeleteTreeProductType(d.Seqno);
                Assert.Equal("A", Assert.Single(bll.Select()).Title);
                Assert.Null(Dict.TypeTree[b.Seqno]);
            });
        }

        [Fact]
        public void ProductTypes_MovingASubTree_RelatesItsNodesToTheNewAncestorsOnly()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                ProductsTypeBLL bll = ProductsTypeBLL.GetInstance();
                ProductsType a = SubmitType("A", 0, 1);
                ProductsType b = SubmitType("B", a.Seqno, 2);
                ProductsType c = SubmitType("C", b.Seqno, 3);
                ProductsType d = SubmitType("D", 0, 1);
                ProductsType e = SubmitType("E", d.Seqno, 2);

                // Moving B under E gives B the ancestors D and E and carries C along to B, D and
                // E. E's own ancestors stay just D.
                b.Parentid = e.Seqno;
                bll.SubMit(b);
                Assert.Equal(new[] { d.Seqno, e.Seqno }, ParentsOf(b));
                Assert.Equal(new[] { b.Seqno, d.Seqno, e.Seqno }, ParentsOf(c));
                Assert.Equal(new[] { d.Seqno }, ParentsOf(e));

                // A parent of 0 makes B a root. C then keeps only B, and deleting D no longer
                // touches A, B or C.
                b.Parentid = 0;
                bll.SubMit(b);
                Assert.Empty(ParentsOf(b));
                Assert.Equal(new[] { b.Seqno }, ParentsOf(c));

                bll.DeleteTreeProductType(d.Seqno);
                Assert.Equal(new[] { "A", "B", "C" }, bll.Select().Select(t => t.Title).ToArray());
            });
        }

        [Fact]
        public void ProductTypes_Binding_ListsTheTreeIntoControls()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                ProductsTypeBLL bll = ProductsTypeBLL.GetInstance();
                ProductsType a = SubmitType("A", 0, 1);
                ProductsType b = SubmitType("B", a.Seqno, 2);
                SubmitType("C", b.Seqno, 3);
                DropDownList list = new DropDownList();
                // This first bind runs before D exists. The next bind rebuilds the list instead of
                // appending, so only one placeholder appears.
                bll.BindProductType(list, "0");
                ProductsType d = SubmitType("D", 0, 1);

                bll.BindProductType(list, "0");
                // Roots are prefixed "-" and second-level types indented with two full-width
                // spaces. C, on the third level, is not listed. Values are type ids, and the
                // placeholder's value is empty.
                Assert.Equal(new[] { "请选择=", "-A=" + a.Seqno, "　　B=" + b.Seqno, "-D=" + d.Seqno }, Items(list));
                // The placeholder text follows AppContext.LCID. With A's id as the second
                // argument, nothing but the placeholder is listed.
                AppContext.LCID = 1033;
                bll.BindProductType(list, a.Seqno.ToString());
                Assert.Equal(new[] { "Plase Choose=" }, Items(list));
                CheckBoxList check = new CheckBoxList();
                // The checkbox variant has no placeholder. It lists nothing for A's id and the
                // same two levels for "0".
                bll.BindProductTypeCheck(check, a.Seqno.ToString());
                Assert.Empty(check.Items);
                bll.BindProductTypeCheck(check, "0");
                Assert.Equal(new[] { "-A=" + a.Seqno, "　　B=" + b.Seqno, "-D=" + d.Seqno }, Items(check));

                // This type has another Licd, so the tree bind below for 2052 leaves it out.
                SubmitType("English", 0, 1, 1033);
                ProductsTypeBLL.BindDropListTreeType(list, "u1", 2052);
                // The tree bind draws all three levels with box characters: "├" for a non-last
                // root, "└" for the last one, and "│" continuing under A.
                Assert.Equal(new[] { "├A", "│└B", "│　└C", "└D" }, Items(list).Select(i => i.Split('=')[0]).ToArray());
                Assert.Equal(b.Seqno.ToString(), list.Items[1].Value);
            });
        }

        [Fact]
        public void ProductTypes_Names_OfMissingRecordsAreEmpty()
        {
            TestSite.Run(() =>
            {
                ProductsTypeBLL bll = ProductsTypeBLL.GetInstance();
                int parent = 5;
                // For an unknown id, the name is empty and the ref argument keeps its incoming
                // value of 5.
                Assert.Equal("", bll.GetParentNameById(999, ref parent));
                Assert.Equal(5, parent);
                Assert.Equal(new[] { "", "", "", "" }, new[] { bll.GetPathName("999"), bll.GetClassNameByTreeId("999"), bll.ShowDescr("999"), bll.GetClassNameByProductId("999") });
                Assert.Equal("", bll.GetSubTreeId("999"));
                // GetSubTreeType echoes an unknown id back instead of returning an empty string.
                Assert.Equal("999", bll.GetSubTreeType("999"));
                Assert.Empty(ProductsTypeBLL.GetTypeList("o'neil", 2052));
            });
        }

        [Fact]
        public void B24_DeliveryAddresses()
        {
            TestSite.Run(() =>
            {
                UseraddressinfoBLL bll = UseraddressinfoBLL.GetInstance();
                Useraddressinfo home = new Useraddressinfo { ResUserNo = "o'neil", Receiver = "Ann", Address = "Home" };
                // The first Submit inserts and sets Seqno, so the second one updates the same
                // address.
                bll.Submit(home);
                home.Address = "Home 2";
                bll.Submit(home);
                bll.Submit(new Useraddressinfo { ResUserNo = "o'neil", Receiver = "Ann", Address = "Office" });
                bll.Submit(new Useraddressinfo { ResUserNo = "bob", Receiver = "Bob", Address = "Farm" });

                // The single-address lookup returns o'neil's first stored address; SearchData
                // lists all of them in storing order.
                Assert.Equal("Home 2", bll.GetUseraddressinfoByUserno("o'neil").Address);
                Assert.Equal(new[] { "Home 2", "Office" }, bll.SearchData("o'neil").Rows.Cast<DataRow>().Select(r => r["Address"]).ToArray());
                // A null user number yields null, not an exception.
                Assert.Null(bll.GetUseraddressinfoByUserno(null));
                Assert.Empty(bll.SearchData("nobody").Rows);
            });
        }

        [Fact]
        public void B25_AdminMenus()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                TestSite.SignIn("u2");
                UsermenuBLL bll = UsermenuBLL.GetInstance();
                Usermenu top = StoreMenu("u1", "Top", 0, "~/top.aspx");
                Usermenu catalog = StoreMenu("u1", "Catalog", top.Seqno, "~/catalog.aspx");
                StoreMenu("u1", "Item", catalog.Seqno, "~/item.aspx");
                StoreMenu("o'neil", "Own", 0, "~/own.aspx");

                Assert.Equal(new[] { "Top", "Catalog", "Item" }, bll.GetDataByUserName("u1").Rows.Cast<DataRow>().Select(r => r["Title"]).ToArray());
                // The names are sorted here, so storage order does not matter. o'neil owns a menu
                // but was never signed in and is not listed.
                Assert.Equal(new[] { "u1", "u2" }, bll.GetUserNamelist().Rows.Cast<DataRow>().Select(r => r["CreateBy"].ToString()).OrderBy(n => n).ToArray());
                // CopyMenu duplicates u1's menus for u2 and remaps parent ids to the copies. Tree
                // shows titles instead of numbers only because each parent lies within u2's own
                // rows.
                bll.CopyMenu("u1", "u2");
                Assert.Equal(new[] { "Top<0", "Catalog<Top", "Item<Catalog" }, Tree(bll.GetDataByUserName("u2")));
                DropDownList list = new DropDownList();
                bll.BindDropListTreeType(list, "u2");
                // With a single root, each level is drawn with "└" and indented by one more
                // full-width space.
                Assert.Equal(new[] { "└Top", "　└Catalog", "　　└Item" }, Items(list).Select(i => i.Split('=')[0]).ToArray());

                NewstypeBLL.GetInstance().Insert(new Newstype { Title = "News", Code = "n1", Createby = "u1", Licd = 2052 });
                // SaveMenu writes ~/Admin/Frame/<user>Menu.xml. Menus nest as TopMenu, Menus,
                // MenuItem, and the query's news types go under the TopMenu with ID 10000001,
                // linking to NewsList.aspx by type code.
                bll.SaveMenu(new NewsTypeQuery { CreateBy = "u1", Licd = 2052 });
                XmlDocument menu = new XmlDocument();
                menu.Load(TestSite.MapPath("~/Admin/Frame/u1Menu.xml"));
                Assert.Equal("~/item.aspx", menu.SelectSingleNode("/NavMenu/TopMenu[@Text='Top']/Menus[@Text='Catalog']/MenuItem[@Text='Item']/@NavigateUrl").Value);
                Assert.Equal("~/admin/NewsManager/NewsList.aspx?Typecode=n1", menu.SelectSingleNode("/NavMenu/TopMenu[@ID='10000001']/Menus[@Text='News']/@NavigateUrl").Value);

                bll.DeleteMyMenu("u2");
                Assert.Empty(bll.GetDataByUserName("u2").Rows);
                // Deleting by an apostrophe name removes only o'neil's menu, leaving u1's three.
                bll.DeleteMyMenu("o'neil");
                Assert.Equal(3, bll.Select().Count);
            });
        }

        [Fact]
        public void Menus_SaveMenu_WritesTopMenusCatalogsItemsAndNewsTypes()
        {
            TestSite.Run(() =>
            {
                UsermenuBLL bll = UsermenuBLL.GetInstance();
                Usermenu first = StoreMenu("u1", "First", 0, "");
                Usermenu second = StoreMenu("u1", "Second", 0, "");
                Usermenu c1 = StoreMenu("u1", "C1", first.Seqno, "~/c1.aspx");
                StoreMenu("u1", "C2 & Co", first.Seqno, "~/c2.aspx");
                StoreMenu("u1", "C3", second.Seqno, "~/c3.aspx");
                StoreMenu("u1", "I1", c1.Seqno, "~/i1.aspx");
                // u2's menu and the news type with the other Licd must both stay out of u1's file.
                StoreMenu("u2", "Foreign", 0, "");
                NewstypeBLL types = NewstypeBLL.GetInstance();
                Newstype news = new Newstype { Title = "News", Code = "n1", Createby = "u1", Licd = 2052 };
                types.Insert(news);
                types.Insert(new Newstype { Title = "Local", Code = "n2", Parentid = news.Seqno, Createby = "u1", Licd = 2052 });
                types.Insert(new Newstype { Title = "English", Code = "n3", Createby = "u1", Licd = 1033 });

                bll.SaveMenu(new NewsTypeQuery { CreateBy = "u1", Licd = 2052 });
                XmlDocument menu = new XmlDocument();
                menu.Load(TestSite.MapPath("~/Admin/Frame/u1Menu.xml"));
                // Two top menus come from stored roots, and the news types add a third. The
                // BackGroupClass values run nw, cen, ne. The first ID is asserted as the literal
                // "1" while the second uses its Seqno.
                Assert.Equal(new[] { "First:1:nw", "Second:" + second.Seqno + ":cen", "内容设置:10000001:ne" },
                    menu.SelectNodes("/NavMenu/TopMenu").Cast<XmlElement>().Select(e => e.GetAttribute("Text") + ":" + e.GetAttribute("ID") + ":" + e.GetAttribute("BackGroupClass")).ToArray());
                // A catalog with items holds MenuItem children (C1/I1); childless catalogs stand
                // as leaf Menus. The "&" in a title survives XML escaping.
                Assert.Equal(new[] { "First/C1/I1", "First/C2 & Co", "Second/C3", "内容设置/News/Local" }, Paths(menu));
                // A news type with children becomes a Menus element with an empty link and ID
                // "Menus"<seqno>; its children become linked items.
                Assert.Equal("", Attribute(menu, "//Menus[@Text='News']/@NavigateUrl"));
                Assert.Equal("Menus" + news.Seqno, Attribute(menu, "//Menus[@Text='News']/@ID"));
                Assert.Equal("~/admin/NewsManager/NewsList.aspx?Typecode=n2", Attribute(menu, "//MenuItem[@Text='Local']/@NavigateUrl"));
                Assert.Equal("~/c2.aspx", Attribute(menu, "//Menus[@Text='C2 & Co']/@NavigateUrl"));
            });
        }

        [Fact]
        public void Menus_BindDropListTreeType_WithoutRootsListsTheRowsAsTheyAre()
        {
            TestSite.Run(() =>
            {
                UsermenuBLL bll = UsermenuBLL.GetInstance();
                Usermenu one = StoreMenu("u1", "One", 0, "");
                StoreMenu("u1", "One A", one.Seqno, "");
                StoreMenu("u1", "Two", 0, "");
                StoreMenu("u2", "Orphan", 99, "");
                DropDownList list = new DropDownList();

                bll.BindDropListTreeType(list, "u1");
                // With several roots, the non-last root gets "├" and its children "│"; the last
                // root gets "└".
                Assert.Equal(new[] { "├One", "│└One A", "└Two" }, Items(list).Select(i => i.Split('=')[0]).ToArray());
                // u2's only row points to parent 99, which is absent. With no root to start from,
                // the rows are listed by bare title.
                bll.BindDropListTreeType(list, "u2");
                Assert.Equal(new[] { "Orphan" }, Items(list).Select(i => i.Split('=')[0]).ToArray());
            });
        }

        /// <summary>
        /// Plain Insert skips Submit, so no stock rule, code, page or pictures apply. Both dates
        /// are set so date-ordered searches have a fixed order.
        /// </summary>
        static Products StoreProduct(string title, int type, string createBy, int stocks, DateTime date)
        {
            Products p = new Products { Title = title, Type = type, Createby = createBy, Stocks = stocks, Licd = 2052, Createdate = date, Lasteupdatedate = date };
            ProductsBLL.GetInstance().Insert(p);
            return p;
        }

        /// <summary>
        /// The record is not stored here. Its path points into u1's bigimg folder, the folder
        /// product deletion clears.
        /// </summary>
        static FileList Picture(string name, int sequence)
        {
            return new FileList { FileName = name, FilePath = "~/UpLoadFile/u1/bigimg/" + name, Sequence = sequence };
        }

        /// <summary>
        /// Goes through SubMit so ancestor rows, Code and the type page exist. Showdescr and
        /// Content are derived from the title, giving "C text" and "C content".
        /// </summary>
        static ProductsType SubmitType(string title, int parent, int level, int licd = 2052)
        {
            ProductsType t = new ProductsType { Title = title, Parentid = parent, Level = level, Showdescr = title + " text", Content = title + " content", Licd = licd };
            ProductsTypeBLL.GetInstance().SubMit(t);
            return t;
        }

        /// <summary>
        /// Reads the ancestor table and sorts the Mainid values. Assertions then ignore storage
        /// order, so a type created earlier always comes first.
        /// </summary>
        static int[] ParentsOf(ProductsType t)
        {
            return MyallchildBLL.GetInstance().GetMyParent(t.Seqno).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Mainid"])).OrderBy(i => i).ToArray();
        }

        /// <summary>
        /// A raw Insert with an explicit OrderNo, so no date-and-id number is generated.
        /// </summary>
        static void StoreOrder(string number, int status, string seller, string buyer, DateTime date)
        {
            OrderApplyBLL.GetInstance().Insert(new OrderApply { OrderNo = number, OrderStatus = status, ProductSeller = seller, ResUserNo = buyer, CreateDate = date, LastUpdateDate = date });
        }

        static OrderApplyItem Item(int order, int product, string name, int count)
        {
            // Price is fixed at 19.99 and Tatol is count times price; Vaild is set to 1.
            return new OrderApplyItem { OrderApplyId = order, ProductId = product, ProductName = name, Count = count, UnitPrice = 19.99, Tatol = count * 19.99, Vaild = 1 };
        }

        static Usermenu StoreMenu(string user, string title, int parent, string url)
        {
            // Id repeats the title, and Show is 1 for every seeded menu.
            Usermenu m = new Usermenu { Id = title, Title = title, Navigateurl = url, Createby = user, Parentid = parent, Show = 1, Createdate = new DateTime(2020, 3, 1) };
            UsermenuBLL.GetInstance().Insert(m);
            return m;
        }

        static string[] Numbers(DataTable orders)
        {
            return orders.Rows.Cast<DataRow>().Select(r => r["Order_NO"].ToString()).ToArray();
        }

        static string[] Titles(IList products)
        {
            return products.Cast<Products>().Select(p => p.Title).ToArray();
        }

        static string[] Items(ListControl list)
        {
            return list.Items.Cast<ListItem>().Select(i => i.Text + "=" + i.Value).ToArray();
        }

        static string[] Tree(DataTable menus)
        {
            // Maps each row's Seqno to its title, so parents can be shown by title.
            Dictionary<string, string> titles = menus.Rows.Cast<DataRow>().ToDictionary(r => r["Seqno"].ToString(), r => r["Title"].ToString());
            // A parent outside the table falls back to its raw id, which is how roots print as
            // "Top<0".
            return menus.Rows.Cast<DataRow>().Select(r => r["Title"] + "<" + (titles.ContainsKey(r["ParentId"].ToString()) ? titles[r["ParentId"].ToString()] : r["ParentId"].ToString())).ToArray();
        }

        static string[] Paths(XmlDocument menu)
        {
            // Leaves are childless Menus directly under a TopMenu, plus every MenuItem. Each path
            // joins the Text of its ancestors; NavMenu has no Text, so paths start at the top
            // menu.
            return menu.SelectNodes("/NavMenu/TopMenu/Menus[not(*)] | //MenuItem").Cast<XmlElement>()
                .Select(e => string.Join("/", e.SelectNodes("ancestor-or-self::*[@Text]").Cast<XmlElement>().Select(a => a.GetAttribute("Text")))).ToArray();
        }

        static string Attribute(XmlDocument menu, string xpath)
        {
            // Returns the value of the first node the XPath selects, for attribute paths like
            // "//Menus[@Text='News']/@ID".
            return menu.SelectSingleNode(xpath).Value;
        }
    }
}
