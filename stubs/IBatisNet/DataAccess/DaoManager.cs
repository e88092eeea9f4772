// Small stand-in for iBATIS.NET, written from this project's callers. It reads its own plain XML file:
//   <daoConfig>
//     <provider connectionClass="type name" dataAdapterClass="type name" connectionString="..." />
//     <sqlMaps><sqlMap file="path relative to this file's folder" /></sqlMaps>
//     <daos><dao interface="type name" implementation="type name" /></daos>
//   </daoConfig>
// An open generic interface (IBatisDao`1) serves every closed type with the same arguments of its
// (open generic) implementation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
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
            if (provider == null)
            {
                throw new DataAccessException("No <provider> in " + configFile, null);
            }
            ConnectionType = ResolveType(provider.GetAttribute("connectionClass"));
            DataAdapterType = ResolveType(provider.GetAttribute("dataAdapterClass"));
            ConnectionString = provider.GetAttribute("connectionString");

            SqlMapper = new SqlMapper(this);
            string folder = Path.GetDirectoryName(configFile);
            foreach (XmlElement sqlMap in root.SelectNodes("sqlMaps/sqlMap"))
            {
                SqlMapper.AddSqlMapFile(Path.Combine(folder, sqlMap.GetAttribute("file")));
            }
            foreach (XmlElement dao in root.SelectNodes("daos/dao"))
            {
                m_implementations[ResolveType(dao.GetAttribute("interface"))] =
                    ResolveType(dao.GetAttribute("implementation"));
            }
        }

        internal Type ConnectionType { get; private set; }
        internal Type DataAdapterType { get; private set; }
        internal string ConnectionString { get; private set; }
        internal SqlMapper SqlMapper { get; private set; }

        /// <summary>
        /// Reads the dao.config file and makes it the configured manager. Calling it again replaces the
        /// manager; every thread's session of the old one is closed (here) or reopened (on its next use).
        /// </summary>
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
            CloseLocalSession();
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
                    Type implementation;
                    if (!m_implementations.TryGetValue(daoInterface, out implementation))
                    {
                        if (!daoInterface.IsGenericType ||
                            !m_implementations.TryGetValue(daoInterface.GetGenericTypeDefinition(), out implementation))
                        {
                            throw new DataAccessException("No DAO is registered for " + daoInterface, null);
                        }
                        implementation = implementation.MakeGenericType(daoInterface.GetGenericArguments());
                    }
                    dao = (IDao)Activator.CreateInstance(implementation);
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
                if (session == null || session.DaoManager != this || !session.IsOpen)
                {
                    CloseLocalSession();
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

        private static void CloseLocalSession()
        {
            SqlMapDaoSession session = t_session;
            t_session = null;
            if (session != null)
            {
                session.Close();
            }
        }

        /// <summary>Type.GetType, falling back to the assemblies already loaded.</summary>
        internal static Type ResolveType(string name)
        {
            Type type = Type.GetType(name, false);
            if (type == null)
            {
                string typeName = name.Split(',')[0].Trim();
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(typeName, false);
                    if (type != null)
                    {
                        return type;
                    }
                }
                throw new DataAccessException("Type not found: '" + name + "'", null);
            }
            return type;
        }
    }
}
