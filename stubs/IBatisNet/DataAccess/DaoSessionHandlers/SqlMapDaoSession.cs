// Small stand-in for iBATIS.NET, written from this project's callers: the session type that DAOs get,
// carrying the configured statement mapper.
using IBatisNet.DataMapper;

namespace IBatisNet.DataAccess.DaoSessionHandlers
{
    public class SqlMapDaoSession : DaoSession
    {
        public SqlMapDaoSession(DaoManager manager)
            : base(manager)
        {
        }

        public ISqlMapper SqlMap
        {
            get { return DaoManager.SqlMapper; }
        }
    }
}
