/*
 * Holds two base search settings: a creator filter that starts as a fixed marker string rather
 * than empty, and a language flag that starts at 0.
 */
namespace RaltaVio.Model
{
    public class BaseSearchConditon
    {

        private string _CreateBy = "###";

        public string CreateBy
        {
            get { return _CreateBy; }
            set { _CreateBy = value; }
        }

        /// <summary>
        /// 後台顯示語系標識
        /// </summary>
        private int _licd = 0;

        public int licd
        {
            get { return _licd; }
            set { _licd = value; }
        }
        public BaseSearchConditon()
        {
        }
    }
}
