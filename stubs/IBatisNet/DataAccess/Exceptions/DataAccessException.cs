// Small stand-in for iBATIS.NET, written from this project's callers.
using System;

namespace IBatisNet.DataAccess.Exceptions
{
    [Serializable]
    public class DataAccessException : Exception
    {
        public DataAccessException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
