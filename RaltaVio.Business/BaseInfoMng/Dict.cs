/*
 * Static holder exposing one shared Tag dictionary, the CacheData singleton and the TypeTreeDict
 * singleton as read-only fields, set up when Dict is first used.
 */
using System.Resources;
using RaltaVio.Model.BaseInfoMng;


using RaltaVio.DataAccess;

using RaltaVio.DataAccess.Dao.Interfaces;
using IBatisNet.DataAccess.Exceptions;
using IBatisNet.DataAccess;
using IBatisNet.Common;

namespace RaltaVio.Business.BaseInfoMng
{
    #region  字典类
    public class Dict
    {
        public Dict()
        { 
          
        }

        //标签字典类
        public static readonly  Tag Tag = new Tag();

        //缓存对象
        public static readonly CacheData CacheData = CacheData.GetInstance();

        //公司系统树对象
        public static readonly TypeTreeDict TypeTree = TypeTreeDict.GetInstance();
    }

    #endregion
}
