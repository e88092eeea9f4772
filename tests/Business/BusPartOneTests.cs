/*
 * Exercises the bus business classes for express companies, mail server settings, uploaded files
 * and product images, friend links, message threads, level words, tree relations and own payment
 * settings, each test running inside TestSite.Run. Upload tests fake an ASP.NET postback:
 * PostPicture builds a multipart body and wraps it in a PostRequest worker request. It swaps that
 * request in as HttpContext.Current, carrying over the session, and runs UploadPage so its
 * HtmlInputFile and FileUpload controls hold the posted file for the FileListBLL save methods. The
 * helpers Message, Picture and Column build message and file objects and turn DataTable columns
 * into sorted int arrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using RaltaVio.Business.Bus;
using RaltaVio.FrameWork;
using RaltaVio.Model.Bus;
using RaltaVio.Model.Bus.QueryO;
using Xunit;

namespace RaltaVio.Tests.Business
{
    /// <summary>
    /// Jobs B11-B18: express companies, mail server settings, files and product images, friend links, message
    /// threads, level words, tree relations and own payment settings.
    /// </summary>
    public class BusPartOneTests
    {
        [Fact]
        public void B11_ExpressCompanies()
        {
            TestSite.Run(() =>
            {
                BaseExpressIncBLL bll = BaseExpressIncBLL.GetInstance();
                BaseExpressInc mine = new BaseExpressInc();
                mine.CompanyName = "EMS";
                mine.CreateBy = "u1";
                // Subimt reports success as a bool; calling it again on the same object updates
                // that row, so the two companies stay two rows.
                Assert.True(bll.Subimt(mine));
                BaseExpressInc other = new BaseExpressInc();
                other.CompanyName = "SF";
                other.CreateBy = "u2";
                bll.Subimt(other);
                mine.QueryUrl = "http://ems/q";
                Assert.True(bll.Subimt(mine));

                // GetExpressData returns only the rows created by the given user, here with the
                // updated Query_URL.
                DataTable dt = bll.GetExpressData("u1");
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("http://ems/q", dt.Rows[0]["Query_URL"]);
                Assert.Equal(2, bll.Select().Count);
            });
        }

        [Fact]
        public void B12_MailServerSettings()
        {
            TestSite.Run(() =>
            {
                EmailseverBLL bll = EmailseverBLL.GetInstance();
                Emailsever mail = new Emailsever();
                mail.Smtp = "smtp.a";
                mail.Createby = "u1";
                // Mail settings are one row per creator: the second Subimt keeps the same Msgid
                // and replaces the SMTP host, and a creator without settings gets null.
                Assert.True(bll.Subimt(mail));
                mail.Smtp = "smtp.b";
                Assert.True(bll.Subimt(mail));

                Emailsever read = bll.GetEmailseverByCreateBy("u1");
                Assert.Equal(mail.Msgid, read.Msgid);
                Assert.Equal("smtp.b", read.Smtp);
                Assert.Null(bll.GetEmailseverByCreateBy("u2"));
            });
        }

        [Fact]
        public void B13_FilesAndProductImages()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                // One postback supplies the same 300x200 PNG to both the HtmlInputFile and the
                // FileUpload, and every save below reads from it.
                UploadPage page = PostPicture("a.png");
                FileListBLL bll = FileListBLL.GetInstance();

                // With true, SaveProductImg stores a big image and a thumbnail and returns a name
                // ending in the upload's extension; ShowBigImg and ShowSmallImg turn that name
                // into the two virtual paths.
                string big = FileListBLL.SaveProductImg(page.Input, true);
                Assert.EndsWith(".png", big);
                Assert.True(File.Exists(TestSite.MapPath(FileListBLL.ShowBigImg(big))));
                using (System.Drawing.Image small = System.Drawing.Image.FromFile(TestSite.MapPath(FileListBLL.ShowSmallImg(big))))
                {
                    // The thumbnail is expected to be 140 pixels wide, down from the 300 of the
                    // posted picture.
                    Assert.Equal(140, small.Width);
                }
                string folder = TestSite.MapPath("~/UpLoadFile/u1/doc");
                // The static SaveFile accepts either control and returns the stored name within
                // the given folder; the instance SaveFile picks the folder itself, the signed-in
                // user's img directory.
                Assert.True(File.Exists(Path.Combine(folder, FileListBLL.SaveFile(page.Input, folder))));
                Assert.True(File.Exists(Path.Combine(folder, FileListBLL.SaveFile(page.Upload, folder))));
                Assert.True(File.Exists(TestSite.MapPath("~/UpLoadFile/u1/img/" + bll.SaveFile(page.Input))));

                string second = FileListBLL.SaveProductImg(page.Input, true);
                // Sequence decides the order: second has 1 and big has 2, so GetFilesByProductId
                // lists second first, and the saved rows carry KeyType '1'.
                bll.ProductImgSubMit("5", new ArrayList { Picture(big, 2), Picture(second, 1) }, FileType.产品图片);
                ArrayList files = bll.GetFilesByProductId("5", FileType.产品图片);
                Assert.Equal(new[] { second, big }, new[] { ((FileList)files[0]).FileName, ((FileList)files[1]).FileName });
                Assert.Equal("1", ((FileList)files[0]).KeyType);

                // Submitting only big for product 5 is expected to delete the row of second along
                // with both of its image files.
                bll.ProductImgSubMit("5", new ArrayList { files[1] }, FileType.产品图片);
                Assert.Single(bll.GetFilesByProductId("5", FileType.产品图片));
                Assert.False(File.Exists(TestSite.MapPath(FileListBLL.ShowBigImg(second))));
                Assert.False(File.Exists(TestSite.MapPath(FileListBLL.ShowSmallImg(second))));

                // DeleteProductImg takes the file name and the row's Seqno as text and removes the
                // row and both files.
                bll.DeleteProductImg(big, ((FileList)files[1]).Seqno.ToString());
                Assert.Empty(bll.GetFilesByProductId("5", FileType.产品图片));
                Assert.False(File.Exists(TestSite.MapPath(FileListBLL.ShowBigImg(big))));
                Assert.False(File.Exists(TestSite.MapPath(FileListBLL.ShowSmallImg(big))));
            });
        }

        [Fact]
        public void B13_UploadWithoutThumbnailOrFile()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                FileListBLL bll = FileListBLL.GetInstance();
                // With false, only the big image is written and no thumbnail exists.
                string big = FileListBLL.SaveProductImg(PostPicture("a.png").Input, false);
                Assert.True(File.Exists(TestSite.MapPath(FileListBLL.ShowBigImg(big))));
                Assert.False(File.Exists(TestSite.MapPath(FileListBLL.ShowSmallImg(big))));

                // An empty file name and a .aspx file are both refused: each save method returns
                // an empty string, and the doc folder is never created.
                UploadPage none = PostPicture("");
                string folder = TestSite.MapPath("~/UpLoadFile/u1/doc");
                Assert.Equal("", FileListBLL.SaveFile(none.Input, folder));
                Assert.Equal("", FileListBLL.SaveFile(none.Upload, folder));
                Assert.Equal("", FileListBLL.SaveProductImg(none.Input, true));
                UploadPage script = PostPicture("page.aspx");
                Assert.Equal("", FileListBLL.SaveFile(script.Input, folder));
                Assert.Equal("", FileListBLL.SaveFile(script.Upload, folder));
                Assert.Equal("", FileListBLL.SaveProductImg(script.Input, false));
                Assert.False(Directory.Exists(folder));

                // kept points at the same big file with KeyValue 0 and KeyType '1'; product id 0
                // is expected to list nothing, and DeleteProductImg with Seqno '0' is expected to
                // leave the row in place while still deleting the big file.
                FileList kept = Picture(big, 1);
                kept.KeyValue = 0;
                kept.KeyType = "1";
                bll.Insert(kept);
                Assert.Empty(bll.GetFilesByProductId("0", FileType.产品图片));
                bll.DeleteProductImg(big, "0");
                Assert.NotNull(bll.Get(new FileList.Key(kept.Seqno)));
                Assert.False(File.Exists(TestSite.MapPath(FileListBLL.ShowBigImg(big))));
            });
        }

        [Fact]
        public void B14_FriendLinks()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                FriendlinkBLL bll = FriendlinkBLL.GetInstance();
                Friendlink link = new Friendlink();
                link.Title = "partner";
                link.Createby = "u1";
                // The logo is saved under the signed-in u1's img folder, the place Createby and
                // Filename point to, and DeleteObj is expected to remove that file with the row.
                link.Filename = FileListBLL.GetInstance().SaveFile(PostPicture("logo.png").Input);
                bll.Insert(link);
                string path = TestSite.MapPath("~/UpLoadFile/u1/img/" + link.Filename);
                Assert.True(File.Exists(path));
                Friendlink plain = new Friendlink();
                plain.Createby = "u1";
                // plain has no file name; deleting it must still succeed and remove only its row.
                bll.Insert(plain);

                bll.DeleteObj(link);
                bll.DeleteObj(plain);
                Assert.False(File.Exists(path));
                Assert.Empty(bll.Select());
            });
        }

        [Fact]
        public void B15_MessageThreads()
        {
            TestSite.Run(() =>
            {
                LeaveMsgMgntBLL bll = LeaveMsgMgntBLL.GetInstance();
                Products product = new Products();
                product.Createby = "u1";
                // Inserting a product with Createby u1 lets GetSelleridByValue find the seller for
                // this product id.
                ProductsBLL.GetInstance().Insert(product);
                string prdt = product.Seqno.ToString();
                DateTime at = new DateTime(2024, 5, 1, 10, 0, 0);

                // The opening message has no Mainid, so Submit makes it the head of a new thread:
                // Mainid becomes its own MsgId and ParentId stays 0.
                LeaveMsgMgnt first = Message("u2", bll.GetSelleridByValue(prdt, LeaveMsgKeyType.Prdt), prdt, "<b>price?</b>", at);
                bll.Submit(first);
                Assert.Equal(first.MsgId, first.Mainid);
                Assert.Equal(0, first.ParentId);
                LeaveMsgMgnt answer = Message("u1", "u2", prdt, "10", DateTime.Now);
                answer.Mainid = first.MsgId;
                answer.ParentId = first.MsgId;
                bll.Submit(answer);
                LeaveMsgMgnt again = Message("u2", "u1", prdt, "ok", DateTime.Now);
                // again names the thread but no parent; Submit is expected to attach it to the
                // thread's head, so ParentId becomes first's MsgId.
                again.Mainid = first.MsgId;
                bll.Submit(again);
                Assert.Equal(first.MsgId, again.ParentId);
                // later opens a second thread one hour after first, and the last message belongs
                // to another product id, 999.
                LeaveMsgMgnt later = Message("u3", "u1", prdt, "stock?", at.AddHours(1));
                bll.Submit(later);
                bll.Submit(Message("u3", "u1", "999", "other", at));

                // Threads are listed newest head first, each followed by its replies: later at
                // 11:00 comes before first at 10:00. An empty key value lists all five messages
                // regardless of product.
                Assert.Equal(new[] { later.MsgId, first.MsgId, answer.MsgId, again.MsgId },
                    bll.GetLeaveMsgs(LeaveMsgKeyType.Prdt, prdt).ConvertAll(m => m.MsgId).ToArray());
                Assert.Equal(5, bll.GetLeaveMsgs(LeaveMsgKeyType.Prdt, "").Count);
                // Each head is written as 【creator yyyy-MM-dd HH:mm:】 with a Replayto link
                // carrying its MsgId, followed by its HTML-encoded content, and the thread's
                // replies, without links, share one divReply block.
                Assert.Equal(
                    "【u3 2024-05-01 11:00:】<a href=\"#\" onclick=\"Replayto('" + later.MsgId + "')\">回复</a><BR>stock?<BR><BR>"
                    + "【u2 2024-05-01 10:00:】<a href=\"#\" onclick=\"Replayto('" + first.MsgId + "')\">回复</a><BR>&lt;b&gt;price?&lt;/b&gt;<BR><BR>"
                    + "<div class='divReply'>【u1 2024-05-01 10:00:】<BR>10<BR><BR>【u2 2024-05-01 10:00:】<BR>ok<BR><BR></div>",
                    bll.GetMsgsHtml(LeaveMsgKeyType.Prdt, prdt));

                // GetMainLeaveMsgs returns the head with its content as stored, not encoded;
                // ReplyCount counts the two replies, and GetBuyeridByValue, given the seller u1,
                // returns the other party, u2.
                Assert.Equal("<b>price?</b>", bll.GetMainLeaveMsgs(first.Mainid).MsgContent);
                Assert.Equal(first.MsgId, bll.GetMsgIdByMainid(first.Mainid));
                Assert.Equal(2, bll.ReplyCount(first.Mainid));
                Assert.Equal("u2", bll.GetBuyeridByValue(first.Mainid, "u1"));
                // IsView marks as viewed only the thread's messages received by the given user:
                // first, sent to u1, becomes 1, while answer, sent to u2, stays 0.
                bll.IsView(first.Mainid, "u1");
                Assert.Equal(1, bll.Get(new LeaveMsgMgnt.Key(first.MsgId)).IsViewed);
                Assert.Equal(0, bll.Get(new LeaveMsgMgnt.Key(answer.MsgId)).IsViewed);

                LeaveMsgMgntQuery q = new LeaveMsgMgntQuery();
                // A new query defaults its end date to today's date string.
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), q.Create_DateE);
                q.UserName = "u2";
                // KeyType '2' is the product type, as GetLeaveMsgTypeEnName('2') gives 'Product'.
                // Although u2 wrote two messages in the thread, the default query is expected to
                // return one row; with parent_id -1 and the thread's Mainid, all three messages of
                // the thread come back.
                q.KeyType = "2";
                Assert.Single(bll.SearchData(q).Rows);
                q.parent_id = -1;
                q.Mainid = first.Mainid;
                Assert.Equal(3, bll.SearchData(q).Rows.Count);
                // Flagging the thread as new for the buyer gives u2 one new product thread, while
                // u3 has none flagged; counts come back as strings.
                bll.MainMsgIsNew(first.Mainid, LeaveMsgHaveNew.Buyerhavenew);
                Assert.Equal("1", bll.GetNewMsgCount("u2", "2"));
                Assert.Equal("0", bll.GetNewMsgCount("u3", ""));

                // Deleting the reply answer is expected to remove its whole thread: the three
                // messages of first's thread go, leaving later and the message for 999.
                bll.Delete(answer.MsgId);
                Assert.Empty(bll.GetLeaveMsgs(LeaveMsgKeyType.Prdt, prdt).FindAll(m => m.Mainid == first.Mainid));
                Assert.Equal(2, bll.Select().Count);
            });
        }

        [Fact]
        public void B15_NewAndViewedStates()
        {
            TestSite.Run(() =>
            {
                LeaveMsgMgntBLL bll = LeaveMsgMgntBLL.GetInstance();
                LeaveMsgMgnt first = Message("u2", "u1", "1", "hi", DateTime.Now);
                bll.Submit(first);
                int id = first.Mainid;
                List<int> states = new List<int>();
                // step applies one change and records the head's Havenews value afterwards, so the
                // array below holds the state after each call.
                Action<Action> step = change => { change(); states.Add(bll.GetMainLeaveMsgs(id).Havenews); };
                step(() => bll.MainMsgIsNew(id, LeaveMsgHaveNew.Sellerhavenew));
                step(() => bll.MainMsgIsNew(id, LeaveMsgHaveNew.Sellerhavenew));
                step(() => bll.MainMsgIsNew(id, LeaveMsgHaveNew.Buyerhavenew));
                step(() => bll.MainMsgIsViewed(id, LeaveMsgHaveNew.SellerhaveViewed));
                step(() => bll.MainMsgIsViewed(id, LeaveMsgHaveNew.SellerhaveViewed));
                step(() => bll.MainMsgIsViewed(id, LeaveMsgHaveNew.BuyerhaveViewed));
                step(() => bll.MainMsgIsNew(id, LeaveMsgHaveNew.Buyerhavenew));
                step(() => bll.MainMsgIsNew(id, LeaveMsgHaveNew.Sellerhavenew));
                step(() => bll.MainMsgIsViewed(id, LeaveMsgHaveNew.BuyerhaveViewed));
                // Traced, the values act as two flags, 1 for the seller and 2 for the buyer:
                // seller-new gives 1, repeating it keeps 1, buyer-new adds 2 for 3, seller-viewed
                // removes 1 for 2, buyer-viewed leaves 0, and the last three steps go 2, 3 and
                // back to 1.
                Assert.Equal(new[] { 1, 1, 3, 2, 2, 0, 2, 3, 1 }, states.ToArray());

                LeaveMsgMgntQuery q = new LeaveMsgMgntQuery();
                // The final state 1 matches a search for the seller-new value but not for the
                // buyer-new one.
                q.havenews = (int)LeaveMsgHaveNew.Sellerhavenew;
                Assert.Single(bll.SearchData(q).Rows);
                q.havenews = (int)LeaveMsgHaveNew.Buyerhavenew;
                Assert.Empty(bll.SearchData(q).Rows);
            });
        }

        [Fact]
        public void B15_OrderSellerTypeNamesAndUnknowns()
        {
            TestSite.Run(() =>
            {
                LeaveMsgMgntBLL bll = LeaveMsgMgntBLL.GetInstance();
                OrderApply order = new OrderApply();
                order.ProductSeller = "u1";
                OrderApplyBLL.GetInstance().Insert(order);
                // For order messages the seller is the order's ProductSeller; an unknown product
                // id or key type gives an empty string rather than null.
                Assert.Equal("u1", bll.GetSelleridByValue(order.OrderApplyId.ToString(), LeaveMsgKeyType.Order));
                Assert.Equal("", bll.GetSelleridByValue("77", LeaveMsgKeyType.Prdt));
                Assert.Equal("", bll.GetSelleridByValue("x", (LeaveMsgKeyType)9));
                // Type codes '1' and '2' map to the order and product names and anything else to
                // the system name; the English order name is padded with two spaces to the width
                // of 'Product'.
                Assert.Equal(new[] { "订单留言", "产品留言", "系统" },
                    new[] { bll.GetLeaveMsgTypeCnName("1"), bll.GetLeaveMsgTypeCnName("2"), bll.GetLeaveMsgTypeCnName("") });
                Assert.Equal(new[] { "Order  ", "Product", "System" },
                    new[] { bll.GetLeaveMsgTypeEnName("1"), bll.GetLeaveMsgTypeEnName("2"), bll.GetLeaveMsgTypeEnName("") });

                LeaveMsgMgnt first = Message("u2", "u1", "1", "hi", DateTime.Now);
                bll.Submit(first);
                // For a thread id that does not exist the lookups return null or 0; a thread
                // without replies counts 0, a user outside the thread gets an empty buyer id, and
                // an unknown key gives empty HTML.
                Assert.Null(bll.GetMainLeaveMsgs(first.Mainid + 1));
                Assert.Equal(0, bll.GetMsgIdByMainid(first.Mainid + 1));
                Assert.Equal(0, bll.ReplyCount(first.Mainid));
                Assert.Equal(0, bll.ReplyCount(first.Mainid + 1));
                Assert.Equal("", bll.GetBuyeridByValue(first.Mainid, "u9"));
                Assert.Equal("", bll.GetMsgsHtml(LeaveMsgKeyType.Order, "2"));
                // Deleting an id that does not exist leaves the one message untouched.
                bll.Delete(first.MsgId + 1);
                Assert.Single(bll.Select());
            });
        }

        [Fact]
        public void B16_LevelWords()
        {
            TestSite.Run(() =>
            {
                // Two words with State 1 and one with State 0 share the same type name and value.
                foreach (int state in new[] { 1, 1, 0 })
                {
                    Levelword word = new Levelword();
                    word.Typename = "news";
                    word.Typevalue = "7";
                    word.State = state;
                    LevelwordBLL.GetInstance().Insert(word);
                }
                // GetData without a state is expected to count only the two State 1 rows; passing
                // 0 selects the other one, and a different type value finds nothing.
                Assert.Equal(2, LevelwordBLL.GetData("news", "7").Rows.Count);
                Assert.Equal(1, LevelwordBLL.GetData("news", "7", 0).Rows.Count);
                Assert.Equal(0, LevelwordBLL.GetData("news", "8").Rows.Count);
            });
        }

        [Fact]
        public void B17_TreeRelations()
        {
            TestSite.Run(() =>
            {
                MyallchildBLL bll = MyallchildBLL.GetInstance();
                // AddParent takes child, then parent: 2 goes under 1, then 3 under 2. Relations
                // are transitive, so the children of 1 are 2 and 3 and the parents of 3 are 1 and
                // 2.
                bll.AddParent(2, 1, "t");
                bll.AddParent(3, 2, "t");
                Assert.Equal(new[] { 2, 3 }, Column(bll.GetMyChild(1), "Mychildid"));
                Assert.Equal(new[] { 1, 2 }, Column(bll.GetMyParent(3), "Mainid"));

                // ChangeParent moves 2 with its subtree from 1 to 4: 1 loses both descendants, 4
                // gains 2 and 3, and the ancestors of 3 become 2 and 4.
                bll.ChangeParent(2, 4, "t");
                Assert.Empty(Column(bll.GetMyChild(1), "Mychildid"));
                Assert.Equal(new[] { 2, 3 }, Column(bll.GetMyChild(4), "Mychildid"));
                Assert.Equal(new[] { 2, 4 }, Column(bll.GetMyParent(3), "Mainid"));

                // A new parent of 0 detaches 3 entirely: it drops out of 4's descendants and has
                // no ancestors left.
                bll.ChangeParent(3, 0, "t");
                Assert.Equal(new[] { 2 }, Column(bll.GetMyChild(4), "Mychildid"));
                Assert.Empty(Column(bll.GetMyParent(3), "Mainid"));

                // After 3 is put back under 2, deleting the relations of 2 is expected to empty
                // the store, including the rows that link 3 through 2.
                bll.AddParent(3, 2, "t");
                bll.DeleteMyRelation(2);
                Assert.Empty(bll.Select());
            });
        }

        [Fact]
        public void B18_OwnPaymentSettings()
        {
            TestSite.Run(() =>
            {
                MypaymentBLL bll = MypaymentBLL.GetInstance();
                Mypayment pay = new Mypayment();
                pay.Paycode = "alipay";
                pay.Createby = "u1";
                pay.AlipayPartner = "p1";
                // Payment settings are kept per pay code and creator: the second Subimt updates
                // pay, so u1 has one row, and the later AlipayKey is stored beside the earlier
                // AlipayPartner.
                Assert.True(bll.Subimt(pay));
                pay.AlipayKey = "k1";
                Assert.True(bll.Subimt(pay));
                Mypayment other = new Mypayment();
                other.Paycode = "alipay";
                other.Createby = "u2";
                bll.Subimt(other);

                Assert.Equal(1, bll.GetPayMent("u1").Rows.Count);
                Mypayment read = bll.GetMyPaymentByCode("alipay", "u1");
                Assert.Equal(pay.Seqno, read.Seqno);
                Assert.Equal(new[] { "p1", "k1" }, new[] { read.AlipayPartner, read.AlipayKey });
                // An unknown pay code returns null.
                Assert.Null(bll.GetMyPaymentByCode("tenpay", "u1"));
            });
        }

        /// <summary>
        /// Builds an unsaved product message from one user to another; KeyType holds Prdt's integer
        /// value as a string, the form the queries and name lookups above take.
        /// </summary>
        static LeaveMsgMgnt Message(string from, string to, string product, string text, DateTime at)
        {
            LeaveMsgMgnt m = new LeaveMsgMgnt();
            m.KeyType = ((int)LeaveMsgKeyType.Prdt).ToString();
            m.KeyValue = product;
            m.CreateBy = from;
            m.ReceiverId = to;
            m.MsgContent = text;
            m.CreateDate = at;
            return m;
        }

        /// <summary>
        /// Builds an unsaved FileList with only a file name and a sort position, as
        /// ProductImgSubMit receives them.
        /// </summary>
        static FileList Picture(string fileName, int sequence)
        {
            FileList f = new FileList();
            f.FileName = fileName;
            f.Sequence = sequence;
            return f;
        }

        /// <summary>
        /// Reads an integer column from every row and sorts it, so relation checks ignore the order
        /// in which rows come back; an empty table gives an empty array.
        /// </summary>
        static int[] Column(DataTable dt, string name)
        {
            List<int> values = new List<int>();
            foreach (DataRow dr in dt.Rows)
            {
                values.Add(Convert.ToInt32(dr[name]));
            }
            values.Sort();
            return values.ToArray();
        }

        /// <summary>
        /// Makes the current request a multipart POST of a 300x200 PNG (none when fileName is empty) in the
        /// fields "pic" and "up", keeping the session, and runs a page holding an HtmlInputFile "pic" and a
        /// FileUpload "up" through that postback.
        /// </summary>
        static UploadPage PostPicture(string fileName)
        {
            // With an empty name the file parts carry no bytes, which the save methods are
            // expected to treat as no upload.
            byte[] png = new byte[0];
            if (fileName != "")
            {
                using (Bitmap bmp = new Bitmap(300, 200))
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    png = ms.ToArray();
                }
            }
            // A fresh GUID-based boundary keeps the delimiter from occurring inside the PNG bytes.
            string boundary = "b" + Guid.NewGuid().ToString("N");
            MemoryStream body = new MemoryStream();
            Action<string> write = text => { byte[] b = Encoding.UTF8.GetBytes(text); body.Write(b, 0, b.Length); };
            // An empty __EVENTTARGET field makes ASP.NET treat the request as a postback, which is
            // when the page loads post data into its controls.
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"__EVENTTARGET\"\r\n\r\n\r\n");
            foreach (string field in new[] { "pic", "up" })
            {
                // Both file parts carry the same file name and bytes; their field names match the
                // control IDs set in UploadPage.OnInit, which is how each part reaches its
                // control.
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + fileName
                    + "\"\r\nContent-Type: image/png\r\n\r\n");
                body.Write(png, 0, png.Length);
                write("\r\n");
            }
            // The closing boundary ends with two extra dashes, as multipart bodies require.
            write("--" + boundary + "--\r\n");
            HttpContext context = new HttpContext(new PostRequest(body.ToArray(), "multipart/form-data; boundary=" + boundary));
            // The current session is attached to the new context so the signed-in user survives
            // the swap; HttpContext.Current then stays on the new request after this method
            // returns.
            SessionStateUtility.AddHttpSessionStateToContext(context, SessionStateUtility.GetHttpSessionStateFromContext(HttpContext.Current));
            HttpContext.Current = context;
            UploadPage page = new UploadPage();
            ((IHttpHandler)page).ProcessRequest(context);
            return page;
        }

        /// <summary>
        /// A bare page whose only content is a form holding the two file controls.
        /// </summary>
        class UploadPage : Page
        {
            public HtmlInputFile Input = new HtmlInputFile();
            public FileUpload Upload = new FileUpload();

            protected override void OnInit(EventArgs e)
            {
                base.OnInit(e);
                // IDs are set before the controls join the tree, so their names match the posted
                // parts 'pic' and 'up'.
                Input.ID = "pic";
                Upload.ID = "up";
                HtmlForm form = new HtmlForm();
                Controls.Add(form);
                form.Controls.Add(Input);
                form.Controls.Add(Upload);
            }

            /// <summary>
            /// Mono loads an HtmlInputFile's file only for controls listed in the view state of an earlier
            /// rendering; this postback has none, so the control is handed its post data here.
            /// </summary>
            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);
                ((IPostBackDataHandler)Input).LoadPostData(Input.UniqueID, Request.Form);
            }
        }

        /// <summary>
        /// A minimal POST to default.aspx whose whole body is preloaded, so the runtime reads the
        /// multipart form from the array; page output goes to a StringWriter that is never read.
        /// </summary>
        class PostRequest : SimpleWorkerRequest
        {
            readonly byte[] body;
            readonly string contentType;

            public PostRequest(byte[] body, string contentType) : base("default.aspx", "", new StringWriter())
            {
                this.body = body;
                this.contentType = contentType;
            }

            public override string GetHttpVerbName() { return "POST"; }
            public override byte[] GetPreloadedEntityBody() { return body; }
            /// <summary>
            /// Reporting the body as entirely preloaded keeps the runtime from asking for more
            /// entity bytes.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }

            /// <summary>
            /// Only Content-Type and Content-Length are supplied here; the length is the byte count
            /// of the body so the form parser reads all of it.
            /// </summary>
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentType) return contentType;
                if (index == HeaderContentLength) return body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
        }
    }
}
