/*
 * Reads and saves Base_Express_Inc rows for one creator, using BaseBLL's GetDataTable for the
 * query and ISqlDao for insert, update and delete, with one shared instance from GetInstance.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using RaltaVio.FrameWork;
using RaltaVio.DataAccess;
using RaltaVio.Model;
using RaltaVio.Model.Bus;
namespace RaltaVio.Business.Bus
{
    public   class BaseExpressIncBLL:BaseBLL<BaseExpressInc>
{
    public DataTable GetExpressData(string createby)
    {
        // Quotes in createby are doubled and null becomes an empty creator; the table holds every
        // column of each matching row.
        string sql = string.Format("select * from Base_Express_Inc where Create_By='{0}'", (createby ?? "").Replace("'", "''"));

        return GetDataTable(sql);
    }
    public bool Subimt(BaseExpressInc b)
    {
        // A positive Seqno means the record exists and is updated; zero or negative inserts.
        // Returns true only when the call reports at least one affected row.
        if (b.Seqno  > 0)
        {
           return  Update(b) > 0;
        }
        else
            return Insert(b) > 0;
    }
	  #region 构造函数
    protected  BaseExpressIncBLL()
    {   
    }
    #endregion

	#region singleton practice
    private static volatile  BaseExpressIncBLL m_instance = null;
    /// <summary>
    /// Double-checked locking: the volatile field and the second check inside the lock keep
    /// concurrent first calls from creating two instances.
    /// </summary>
    public static BaseExpressIncBLL GetInstance()
    {
        if( m_instance == null )
        {
            lock(typeof(BaseExpressIncBLL))
            {
                if( m_instance == null )
                {
                    m_instance = new BaseExpressIncBLL();
                }
            }
        }
        return m_instance;
    }
    #endregion
    
    #region basic function
    public BaseExpressInc Get(  BaseExpressInc.Key key )
    {
        return ISqlDao.SelectOne(  key.Seqno );
    }

    public IList<BaseExpressInc> Select(  )
    {
        return ISqlDao.SelectAll();
    }

    public int Insert( BaseExpressInc obj )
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

    public int Update( BaseExpressInc obj )
    {
        return ISqlDao.Update( obj );

    }

    public int Delete( BaseExpressInc obj )
    {
        return ISqlDao.Delete( obj.Seqno );
    }
    #endregion
}
  
}
