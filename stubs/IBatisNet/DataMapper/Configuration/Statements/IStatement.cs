// Small stand-in for iBATIS.NET, written from this project's callers: one statement of a statement file,
//   <select|insert|update|delete|statement id="..." [resultClass="type name"] [keyProperty="Name"]>
//     SQL text (CDATA allowed) [<selectKey>SQL</selectKey>]
//   </...>
// #name# binds a value as a positional parameter; $name$ inlines the value's text.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.Scope;

namespace IBatisNet.DataMapper.Configuration.Statements
{
    public interface IStatement
    {
        SqlText Sql { get; }
    }

    public class Statement : IStatement
    {
        internal Statement(XmlElement element)
        {
            Id = element.GetAttribute("id");
            string resultClass = element.GetAttribute("resultClass");
            ResultClass = resultClass.Length > 0 ? Type.GetType(resultClass, true) : null;
            KeyProperty = element.GetAttribute("keyProperty");

            StringBuilder text = new StringBuilder();
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlComment)
                {
                    continue;
                }
                // Child elements other than selectKey, such as iBATIS.NET's dynamic tags, are
                // skipped along with their text in this stub, whereas iBATIS.NET builds
                // conditional SQL from them.
                if (child is XmlCharacterData)
                {
                    text.Append(child.Value);
                }
                else if (child.LocalName == "selectKey")
                {
                    SelectKey = new SqlText(child.InnerText.Trim());
                }
            }
            Sql = new SqlText(text.ToString().Trim());
        }

        public string Id { get; private set; }
        internal Type ResultClass { get; private set; }
        internal string KeyProperty { get; private set; }
        internal SqlText SelectKey { get; private set; }
        public SqlText Sql { get; private set; }
    }

    public class SqlText
    {
        /// <summary>
        /// Only #word# and $word$ tokens are replaced, so iBATIS.NET's #name:type# and dotted-path
        /// forms stay untouched in the SQL here.
        /// </summary>
        private static readonly Regex s_token = new Regex(@"#(\w+)#|\$(\w+)\$");
        private readonly string m_text;

        internal SqlText(string text)
        {
            m_text = text;
        }

        public RequestScope GetRequestScope(IMappedStatement mappedStatement, object parameterObject, SqlMapSession session)
        {
            return new RequestScope(Prepare(parameterObject));
        }

        internal PreparedStatement Prepare(object parameterObject)
        {
            List<object> values = new List<object>();
            string sql = s_token.Replace(m_text, match =>
            {
                bool bind = match.Groups[1].Success;
                object value = PropertyAccess.GetValue(parameterObject,
                    bind ? match.Groups[1].Value : match.Groups[2].Value);
                if (!bind)
                {
                    return value == null ? string.Empty : value.ToString();
                }
                values.Add(value ?? DBNull.Value);
                return "?";
            });
            return new PreparedStatement(sql, values);
        }
    }
}
