/*
 * Serves the product type tree from a shared cache. The first read of ProductsTypeTreeData runs
 * one query over Products_Type_Tree, stores the mapped list in Dict.CacheData under
 * CacheName.TypeTree, and later reads reuse it until ClearCache drops that entry. The indexer
 * finds a node by Seqno in that list, and GetInstance hands out one shared instance.
 */
using System.Collections.Generic;
using System.Collections;
using RaltaVio.Model.Bus;
using RaltaVio.FrameWork;
using RaltaVio.DataAccess;
using RaltaVio.Model;

namespace RaltaVio.Business.BaseInfoMng
{
    public class TypeTreeDict
    {
        /// <summary>
        /// 根据类型取出对应的产品菜单 。
        /// </summary>
        /// <param name="ProductsTypeTreeId"></param>
        /// <returns></returns>
        public ProductsType this[int ProductsTypeTreeId]
        {
            // Linear scan of the cached list; returns the first node with the given Seqno, or null
            // when none has it.
            get { foreach (ProductsType pType in ProductsTypeTreeData)
                {
                    if (pType.Seqno ==ProductsTypeTreeId )
                    {
                        return pType;
                    }
                }
                return null;
            }
        }

        private static volatile TypeTreeDict m_instance = null;

        /// <summary>
        /// Same double-checked locking as the BLL singletons.
        /// </summary>
        public static TypeTreeDict GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(TypeTreeDict))
                {
                    if (m_instance == null)
                    {
                        m_instance = new TypeTreeDict();
                    }
                }
            }
            return m_instance;
        }
      
        /// <summary>
        /// //取出所有的产品树菜单
        /// </summary>
        /// <returns></returns>
        public IList ProductsTypeTreeData
        {
            get  
            {
                // An empty slot means first use or a cleared cache, so the whole table is reloaded
                // here and every later read is served from memory.
                if (Dict.CacheData[ CacheName.TypeTree] == null)
                {
                      string sql="select * from Products_Type_Tree";
                      IList  ilist = ProductsType.Dt2Objs(BaseDictTagBLL.GetInstance().GetDataTable(sql), BaseModel .ColumnNameEnum.DBName);
                       
                       Dict.CacheData[ CacheName.TypeTree] = ilist;
                   }
                   return Dict.CacheData [ CacheName.TypeTree] as IList;
              }
        }
        public void ClearCache()
        {
            Dict.CacheData.ClearLocalCache(new string[] { CacheName.TypeTree.ToString()});
        }
    }
}
