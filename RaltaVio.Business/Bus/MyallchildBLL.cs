/*
 * Keeps MyAllChild as a table of ancestor-descendant pairs, Mainid holding the ancestor and
 * Mychildid the descendant, so GetMyChild reads a node's subtree and GetMyParent its ancestry in
 * one query each. ChangeParent detaches a subtree from its old ancestors and relinks it under a
 * new parent, AddParent links one node under a parent, and DeleteMyRelation drops every link into
 * a node and its subtree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IBatisNet.DataAccess;
using RaltaVio.Model.Bus;
using RaltaVio.Model.Bus.QueryO;


namespace RaltaVio.Business.Bus
{
    public class MyallchildBLL : BaseBLL<Myallchild>
    {


        public void ChangeParent(int Seqno, int NewParentid,string Type)
        {
            // Removes each link from one of Seqno's current ancestors to Seqno or its descendants,
            // of any Type, keeping links inside the subtree; it must run before the inserts, or
            // the new ancestors' links would match too.
            string sql = @"delete from MyAllChild where (Mychildid in (select Mychildid  from MyAllChild where mainid={0}) or Mychildid ={0}   ) and mainid in  (select mainid from MyAllChild where Mychildid={0} )  ";
            sql = string.Format(sql, Seqno);
            this.Execute(sql);


            DataTable Child_Dt = GetMyChild(Seqno);

            // Seqno joins its own descendant list so it is paired with every ancestor below.
            DataRow OwnMychild = Child_Dt.NewRow();
            OwnMychild["Mainid"] = 0;
            OwnMychild["Mychildid"] = Seqno;
            OwnMychild["Type"] = Type;
            Child_Dt.Rows.Add(OwnMychild);

            DataTable Parent_Dt = GetMyParent(NewParentid);
            // The new parent counts as its own ancestor only when its id is above zero; otherwise
            // only rows already stored with Mychildid 0 are paired.
            if (NewParentid > 0)
            {
                DataRow OwnMyParent = Parent_Dt.NewRow();
                OwnMyParent["Mainid"] = NewParentid;
                OwnMyParent["Mychildid"] = 0;
                OwnMyParent["Type"] = Type;
                Parent_Dt.Rows.Add(OwnMyParent);

            }
            // Cross product: with new parent 5 whose ancestor is 1, and Seqno 8 with descendant 9,
            // it inserts (1,8), (1,9), (5,8) and (5,9).
            foreach (DataRow dr in Parent_Dt.Rows)
            {
                foreach (DataRow drchild in Child_Dt.Rows)
                {
                    Myallchild obj = new Myallchild();
                    obj.Type = Type;
                    obj.Mainid = int.Parse(dr["Mainid"].ToString());
                    obj.Mychildid = int.Parse(drchild["Mychildid"].ToString());
                    Insert(obj);
                }


            }
        }


        /// <summary>
        /// Deletes every row whose Mychildid is Seqno or one of its descendants, under any Mainid,
        /// so the whole subtree loses all its links, including those among its own members.
        /// </summary>
        public void DeleteMyRelation(int Seqno)
        {
            string sql = @"delete from MyAllChild where (Mychildid in (select Mychildid  from MyAllChild where mainid={0}) or Mychildid ={0}   )     ";
            sql = string.Format(sql, Seqno);
            this.Execute(sql);
        }


        /// <summary>
        /// Links childid under NewParentid and each of its ancestors, without removing older links
        /// and without linking childid's descendants.
        /// </summary>
        public void AddParent(int childid, int NewParentid,string Type)
        {
 
            DataTable Parent_Dt = GetMyParent(NewParentid);

            DataRow OwnMyParent = Parent_Dt.NewRow();
            OwnMyParent["Mainid"] = NewParentid;
            OwnMyParent["Mychildid"] = 0;
            OwnMyParent["Type"] = Type;
            Parent_Dt.Rows.Add(OwnMyParent);


            foreach (DataRow dr in Parent_Dt.Rows)
            {
                Myallchild obj = new Myallchild();
                obj.Type = Type;
                obj.Mainid = int.Parse(dr["Mainid"].ToString());
                obj.Mychildid = childid;
                Insert(obj);               


            }
        }



        public DataTable GetMyChild(int Seqno)
        {
            string sql = @"select  *  from MyAllChild where mainid={0} ";
            sql = string.Format(sql, Seqno);

            return GetDataTable(sql);

        }

        public DataTable GetMyParent(int Seqno)
        {
            string sql = @"select *  from MyAllChild where Mychildid={0}";
            sql = string.Format(sql, Seqno);
   
                return GetDataTable(sql);
 
        }

        #region 构造函数



        
        protected MyallchildBLL()
        {
        }
        //实现单例  
        private static volatile MyallchildBLL m_instance = null;

        /// <summary>
        /// Double-checked lock, as in the other business classes, so one shared instance serves
        /// every caller.
        /// </summary>
        public static MyallchildBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(MyallchildBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new MyallchildBLL();
                    }
                }
            }
            return m_instance;
        }

        #region 单例实现


        public Myallchild Get(Myallchild.Key key)
        {
            return ISqlDao.SelectOne(key.Seqno);
        }
        public IList<Myallchild> Select()
        {
            return ISqlDao.SelectAll();
        }
        public int Insert(Myallchild obj)
        {
            int res = 0;
            try
            {
                res = ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }
        public int Update(Myallchild obj)
        {
            return ISqlDao.Update(obj);
        }
        public int Delete(Myallchild obj)
        {
            return ISqlDao.Delete(obj.Seqno);
        }
        #endregion

        #endregion
    }
}
