/*
 * A property bag of three string filters, each with a plain getter and setter. With no
 * constructor, all three start as null until a caller sets them.
 */
namespace RaltaVio.Model.Bus.QueryO
{
    public class ResUserQuery
    {
       private string _Sellerid;
       private string _UserNo;
       private string _UserNoLike;
       public string Sellerid
      {
          get { return _Sellerid; }
          set { _Sellerid = value; }
      }
       public string UserNo
       {
           get { return _UserNo; }
           set { _UserNo = value; }
       }
       public string UserNoLike
       {
           get { return _UserNoLike; }
           set { _UserNoLike = value; }
       }
    }
}
