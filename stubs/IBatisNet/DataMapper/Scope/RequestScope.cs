// Small stand-in for iBATIS.NET, written from this project's callers: a statement's SQL prepared for one
// parameter object.
using System.Collections.Generic;

namespace IBatisNet.DataMapper.Scope
{
    public class RequestScope
    {
        internal RequestScope(PreparedStatement preparedStatement)
        {
            PreparedStatement = preparedStatement;
        }

        public PreparedStatement PreparedStatement { get; private set; }
    }

    public class PreparedStatement
    {
        internal PreparedStatement(string preparedSql, IList<object> values)
        {
            PreparedSql = preparedSql;
            Values = values;
        }

        /// <summary>The SQL text: $name$ inlined, each #name# a positional '?'.</summary>
        public string PreparedSql { get; private set; }

        /// <summary>The values of the '?' parameters, in order (DBNull.Value for null).</summary>
        internal IList<object> Values { get; private set; }
    }
}
