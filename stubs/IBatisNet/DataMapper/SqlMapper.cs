// Small stand-in for iBATIS.NET, written from this project's callers: the statements of the configured
// statement files, run on the current thread's DAO session.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Xml;
using IBatisNet.Common;
using IBatisNet.DataAccess;
using IBatisNet.DataAccess.Exceptions;
using IBatisNet.DataMapper.Configuration.Statements;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.Scope;

namespace IBatisNet.DataMapper
{
    public class SqlMapper : ISqlMapper
    {
        private readonly DaoManager m_manager;
        private readonly Dictionary<string, MappedStatement> m_statements = new Dictionary<string, MappedStatement>();

        internal SqlMapper(DaoManager manager)
        {
            m_manager = manager;
        }

        internal void AddSqlMapFile(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            // Every direct child element of the root is taken as a statement, while iBATIS.NET
            // nests statements in a statements element beside sections such as resultMaps, which
            // this stub would misread.
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                if (node is XmlElement)
                {
                    Statement statement = new Statement((XmlElement)node);
                    m_statements.Add(statement.Id, new MappedStatement(statement));
                }
            }
        }

        public IDalSession LocalSession
        {
            get { return m_manager.LocalDaoSession; }
        }

        public IMappedStatement GetMappedStatement(string id)
        {
            MappedStatement mappedStatement;
            if (!m_statements.TryGetValue(id, out mappedStatement))
            {
                throw new DataAccessException("No statement named " + id + " is configured.", null);
            }
            return mappedStatement;
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject)
        {
            return QueryForList<T>(statementName, parameterObject, 0, -1);
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject, int skipResults, int maxResults)
        {
            return Run(statementName, statement =>
            {
                List<T> list = new List<T>();
                using (IDbCommand command = CreateCommand(statement.Sql, parameterObject))
                using (IDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < skipResults && reader.Read(); i++)
                    {
                    }
                    while ((maxResults < 0 || list.Count < maxResults) && reader.Read())
                    {
                        list.Add((T)MapRow(reader, statement.ResultClass));
                    }
                }
                return list;
            });
        }

        public T QueryForObject<T>(string statementName, object parameterObject)
        {
            IList<T> list = QueryForList<T>(statementName, parameterObject, 0, 1);
            return list.Count > 0 ? list[0] : default(T);
        }

        public object QueryForObject(string statementName, object parameterObject)
        {
            // The SQL runs as a non-query and no row is mapped, whereas iBATIS.NET's
            // QueryForObject returns the first row mapped.
            Run(statementName, statement => Execute(statement.Sql, parameterObject));
            return null;
        }

        public object Insert(string statementName, object parameterObject)
        {
            return Run(statementName, statement =>
            {
                int rows = Execute(statement.Sql, parameterObject);
                if (statement.SelectKey == null)
                {
                    return rows;
                }
                int key;
                // The key is always read after the insert, as an int, and set on the statement's
                // keyProperty, whereas iBATIS.NET's selectKey has its own property, resultClass
                // and a type that picks before or after.
                using (IDbCommand command = CreateCommand(statement.SelectKey, parameterObject))
                {
                    key = Convert.ToInt32(command.ExecuteScalar(), CultureInfo.InvariantCulture);
                }
                if (statement.KeyProperty.Length > 0 && parameterObject != null)
                {
                    PropertyAccess.SetValue(parameterObject, statement.KeyProperty, key);
                }
                return (object)key;
            });
        }

        public int Update(string statementName, object parameterObject)
        {
            return Run(statementName, statement => Execute(statement.Sql, parameterObject));
        }

        public int Delete(string statementName, object parameterObject)
        {
            return Run(statementName, statement => Execute(statement.Sql, parameterObject));
        }

        private TResult Run<TResult>(string statementName, Func<Statement, TResult> action)
        {
            Statement statement = (Statement)GetMappedStatement(statementName).Statement;
            try
            {
                return action(statement);
            }
            catch (Exception e)
            {
                if (e is DataAccessException)
                {
                    throw;
                }
                throw new DataAccessException("Statement " + statementName + " failed: " + e.Message, e);
            }
        }

        private int Execute(SqlText sql, object parameterObject)
        {
            using (IDbCommand command = CreateCommand(sql, parameterObject))
            {
                return command.ExecuteNonQuery();
            }
        }

        private IDbCommand CreateCommand(SqlText sql, object parameterObject)
        {
            PreparedStatement prepared = sql.Prepare(parameterObject);
            IDbCommand command = LocalSession.CreateCommand(CommandType.Text);
            command.CommandText = prepared.PreparedSql;
            for (int i = 0; i < prepared.Values.Count; i++)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "p" + i;
                parameter.Value = prepared.Values[i];
                command.Parameters.Add(parameter);
            }
            return command;
        }

        /// <summary>Each column goes on the property of that name (any case); DBNull leaves the property
        /// as it is.</summary>
        private static object MapRow(IDataRecord record, Type type)
        {
            // A scalar resultClass such as int gives its default value for each row, since no
            // column maps onto it, whereas iBATIS.NET returns the column value for a primitive
            // result class.
            object result = Activator.CreateInstance(type);
            for (int i = 0; i < record.FieldCount; i++)
            {
                PropertyInfo property = PropertyAccess.FindProperty(type, record.GetName(i));
                object value = record.GetValue(i);
                if (property != null && property.GetSetMethod() != null && !(value is DBNull))
                {
                    property.SetValue(result, PropertyAccess.ConvertValue(value, property.PropertyType), null);
                }
            }
            return result;
        }
    }
}
