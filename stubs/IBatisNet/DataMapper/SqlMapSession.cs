// Small stand-in for iBATIS.NET, written from this project's callers (GetSql passes one to GetRequestScope).
namespace IBatisNet.DataMapper
{
    public class SqlMapSession
    {
        public SqlMapSession(ISqlMapper sqlMapper)
        {
        }
    }
}
