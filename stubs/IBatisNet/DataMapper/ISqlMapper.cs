// Small stand-in for iBATIS.NET, written from this project's callers: runs the configured statements.
using System.Collections.Generic;
using IBatisNet.Common;
using IBatisNet.DataMapper.MappedStatements;

namespace IBatisNet.DataMapper
{
    public interface ISqlMapper
    {
        /// <summary>The current thread's session on the open connection.</summary>
        IDalSession LocalSession { get; }

        IMappedStatement GetMappedStatement(string id);

        IList<T> QueryForList<T>(string statementName, object parameterObject);

        /// <summary>Skips skipResults rows, then takes at most maxResults rows (all when negative).</summary>
        IList<T> QueryForList<T>(string statementName, object parameterObject, int skipResults, int maxResults);

        /// <summary>The first row, or default(T).</summary>
        T QueryForObject<T>(string statementName, object parameterObject);

        /// <summary>Executes a statement that returns no rows; gives null.</summary>
        object QueryForObject(string statementName, object parameterObject);

        /// <summary>Runs the insert, then its selectKey: that key (an int) is set on keyProperty and returned.
        /// Without a selectKey, the rows affected are returned.</summary>
        object Insert(string statementName, object parameterObject);

        int Update(string statementName, object parameterObject);

        int Delete(string statementName, object parameterObject);
    }
}
