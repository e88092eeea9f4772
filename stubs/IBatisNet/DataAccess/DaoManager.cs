// Small stand-in for iBATIS.NET, written from this project's callers. It reads its own plain XML file:
//   <daoConfig>
//     <provider connectionClass="type name" dataAdapterClass="type name" connectionString="..." />
//     <sqlMaps><sqlMap file="path relative to this file's folder" /></sqlMaps>
//     <daos><dao interface="type name" implementation="type name" /></daos>
//   </daoConfig>
// Each <dao> pairs an open generic interface (IBatisDao`1) with its open generic implementation; every
// closed type of the interface gets the implementation closed with the same arguments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using IBatisNet.Common;
using IBatisNet.DataAccess.DaoSessionHandlers;
using IBatisNet.DataAccess.Exceptions;
using IBatisNet.DataAccess.Interfaces;
using IBatisNet.DataMapper;

namespace IBatisNet.DataAccess
{
    public class DaoManager : IDaoManager
    {
        private static volatile DaoManager s_instance;

        // The current thread's session: one open connection per thread, reused.
        [ThreadStatic]
        private static SqlMapDaoSession t_session;

        private readonly Dictionary<Type, Type> m_implementations = new Dictionary<Type, Type>();
        private readonly Dictionary<Type, IDao> m_daos = new Dictionary<Type, IDao>();

        private DaoManager(string configFile)
        {
            XmlDocument document = new XmlDocument();
            document.Load(configFile);
            XmlElement root = document.DocumentElement;
            XmlElement provider = root["provider"];
            ConnectionType = Type.GetType(provider.GetAttribute("connectionClass"), true);
            DataAdapterType = Type.GetType(provider.GetAttribute("dataAdapterClass"), true);
            ConnectionString = provider.GetAttribute("connectionString");

            SqlMapper = new SqlMapper(this);
            string folder = Path.GetDirectoryName(configFile);
            foreach (XmlElement sqlMap in root.SelectNodes("sqlMaps/sqlMap"))
            {
                SqlMapper.AddSqlMapFile(Path.Combine(folder, sqlMap.GetAttribute("file")));
            }
            foreach (XmlElement dao in root.SelectNodes("daos/dao"))
            {
                m_implementations[Type.GetType(dao.GetAttribute("interface"), true)] =
                    Type.GetType(dao.GetAttribute("implementation"), true);
            }
        }

        internal Type ConnectionType { get; private set; }
        internal Type DataAdapterType { get; private set; }
        internal string ConnectionString { get; private set; }
        internal SqlMapper SqlMapper { get; private set; }

        /// <summary>Reads the dao.config file and makes it the configured manager.</summary>
        public static void Configure(string configFile)
        {
            string path = Path.GetFullPath(configFile);
            DaoManager manager;
            try
            {
                manager = new DaoManager(path);
            }
            catch (Exception e)
            {
                throw new DataAccessException("Can't configure the DaoManager from " + path + ": " + e.Message, e);
            }
            s_instance = manager;
        }

        public static IDaoManager GetInstance()
        {
            DaoManager instance = s_instance;
            if (instance == null)
            {
                throw new InvalidOperationException("DaoManager.Configure(configFile) has not been called.");
            }
            return instance;
        }

        /// <summary>The manager that made the DAO: there is one, the configured one.</summary>
        public static IDaoManager GetInstance(object dao)
        {
            return GetInstance();
        }

        public IDao GetDao(Type daoInterface)
        {
            lock (m_daos)
            {
                IDao dao;
                if (!m_daos.TryGetValue(daoInterface, out dao))
                {
                    Type implementation = m_implementations[daoInterface.GetGenericTypeDefinition()];
                    dao = (IDao)Activator.CreateInstance(implementation.MakeGenericType(daoInterface.GetGenericArguments()));
                    m_daos.Add(daoInterface, dao);
                }
                return dao;
            }
        }

        public IDalSession LocalDaoSession
        {
            get
            {
                SqlMapDaoSession session = t_session;
                if (session == null)
                {
                    session = new SqlMapDaoSession(this);
                    session.Open();
                    t_session = session;
                }
                return session;
            }
        }

        public IDalSession BeginTransaction()
        {
            IDalSession session = LocalDaoSession;
            session.BeginTransaction();
            return session;
        }

        public void CommitTransaction()
        {
            LocalDaoSession.CommitTransaction();
        }

        public void RollBackTransaction()
        {
            LocalDaoSession.RollBackTransaction();
        }
    }
}
