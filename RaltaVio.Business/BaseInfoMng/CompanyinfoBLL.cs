/*
 * Loads and saves company profile records of type Companyinfo, one per creator and language, on
 * top of BaseBLL's query helpers and ISqlDao. GetMyCompanyinfo looks a profile up with raw SQL
 * and, when none matches, inserts a blank one stamped with the current administrator, so callers
 * get either the stored row or that new record. SubMit picks insert or update from Seqno.
 * Instances come from GetInstance because the constructor is protected.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using RaltaVio.FrameWork;
using RaltaVio.DataAccess;
using RaltaVio.Model;
using RaltaVio.Model.BaseInfoMng;
namespace RaltaVio.Business.BaseInfoMng
{
    public class CompanyinfoBLL : BaseBLL<Companyinfo>
    {


        /// <summary>
        /// 获取公司简介
        /// </summary>
        /// <param name="createby">创建者</param>
        /// <param name="lg"></param>
        /// <returns></returns>
        public Companyinfo GetMyCompanyinfo(string createby, int lg)
        {
            string sql = "select * from CompanyInfo where CreateBy='{0}' and Licd={1} and code='' ";
            // Single quotes in createby are doubled so the value stays inside the SQL literal, and
            // a null creator becomes an empty one.
            sql = string.Format(sql, (createby ?? "").Replace("'", "''"), lg);
            DataTable dt = GetDataTable(sql);
            Companyinfo  companyInfo = new Companyinfo();
            companyInfo.Licd= lg;
            companyInfo.Createby= AppContext .CurrentAdministrator .UserName;
            companyInfo.Createdate= DateTime .Now ;
            companyInfo.LasteupdateDate= DateTime .Now ;


            // With no stored profile, the blank object built above is inserted and returned; its
            // creator comes from the current administrator, not from createby. With several
            // matches only the first row is used.
            if (dt.Rows.Count ==0)
            {
               
                Insert(companyInfo);
            }
            else
            {
                companyInfo = Companyinfo.Dr2Obj(dt.Rows[0]   , BaseModel.ColumnNameEnum.DBName);
            }
            return companyInfo;
        }

        public int SubMit(Companyinfo o)
        {

            // Seqno 0 marks a record not yet stored, so only then are the creator and creation
            // date set; the update date is stamped on every save.
            if (o.Seqno == 0)
            {
                o.Createby = AppContext.CurrentAdministrator.UserName;
                o.Createdate = DateTime.Now;
            }
            o.LasteupdateDate = DateTime.Now;

            // Returns whatever count Insert or Update returns.
            return o.Seqno == 0 ? Insert(o) : Update(o);
        }
	  #region 构造函数
    protected  CompanyinfoBLL()
    {   
    }
    #endregion

	#region singleton practice
    private static volatile  CompanyinfoBLL m_instance = null;
    /// <summary>
    /// Double-checked locking: the volatile field plus the second null check inside the lock keep
    /// concurrent first calls from building two instances.
    /// </summary>
    public static CompanyinfoBLL GetInstance()
    {
        if( m_instance == null )
        {
            lock(typeof(CompanyinfoBLL))
            {
                if( m_instance == null )
                {
                    m_instance = new CompanyinfoBLL();
                }
            }
        }
        return m_instance;
    }
    #endregion
    
    #region basic function
    public Companyinfo Get(  Companyinfo.Key key )
    {
        return ISqlDao.SelectOne(  key.Seqno );
    }

    public IList<Companyinfo> Select(  )
    {
        return ISqlDao.SelectAll();
    }

    public int Insert( Companyinfo obj )
    {
        int result = 0;
        try
        {
            result = ISqlDao.Insert( obj );
        }
        catch(Exception ex)
        {
            throw ex;
        }
        return result;
    }

    public int Update( Companyinfo obj )
    {
        return ISqlDao.Update( obj );

    }

    public int Delete( Companyinfo obj )
    {
        return ISqlDao.Delete( obj.Seqno );
    }
    #endregion
}
  
}
