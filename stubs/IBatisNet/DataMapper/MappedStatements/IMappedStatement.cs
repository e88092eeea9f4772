// Small stand-in for iBATIS.NET, written from this project's callers.
using IBatisNet.DataMapper.Configuration.Statements;

namespace IBatisNet.DataMapper.MappedStatements
{
    public interface IMappedStatement
    {
        IStatement Statement { get; }
    }

    public class MappedStatement : IMappedStatement
    {
        internal MappedStatement(Statement statement)
        {
            Statement = statement;
        }

        public IStatement Statement { get; private set; }
    }
}
