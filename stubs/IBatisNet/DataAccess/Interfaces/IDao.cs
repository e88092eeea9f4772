// Small stand-in for iBATIS.NET, written from this project's callers: the marker of DAO interfaces.
namespace IBatisNet.DataAccess.Interfaces
{
    public interface IDao
    {
    }
}
