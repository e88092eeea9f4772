/*
 * A mutable holder for search criteria, with title, id, date range, user, parent, key and flag
 * values. Each property reads and writes its own private field with no checks, so callers can
 * overwrite any default, including with null. The constructor fills every field, so a new instance
 * has no null strings.
 */
using System;

namespace RaltaVio.Model.Bus.QueryO
{
    public  class LeaveMsgMgntQuery
    {
        private string _Msg_Title;
        private int    _Mainid;
        /// <summary>
        /// The start and end dates are plain strings, not DateTime. Setters accept any text, so the
        /// format shown in the constructor holds only for the defaults.
        /// </summary>
        private string _Create_DateS;
        private string _Create_DateE;
        private string _UserName;
        private int    _parent_id;
        private string _KeyValue;
        private string _KeyType;
        /// <summary>
        /// This starts at -1, set in the constructor, unlike the id fields, which start at 0.
        /// </summary>
        private int    _havenews;
        private bool   _IsSeller;


        public string Msg_Title
        {
            get { return _Msg_Title; }
            set { _Msg_Title = value; }
        }

        public int Mainid
        {
            get { return _Mainid; }
            set { _Mainid = value; }
        }

        public string Create_DateS
        {
            get { return _Create_DateS; }
            set { _Create_DateS = value; }
        }

        public string Create_DateE
        {
            get { return _Create_DateE; }
            set { _Create_DateE = value; }
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public int parent_id
        {
            get { return _parent_id; }
            set { _parent_id = value; }
        }

        public string KeyValue
        {
            get { return _KeyValue; }
            set { _KeyValue = value; }
        }

        public string KeyType
        {
            get { return _KeyType; }
            set { _KeyType = value; }
        }

        public int havenews
        {
            get { return _havenews; }
            set { _havenews = value; }
        }

        public bool IsSeller
        {
            get { return _IsSeller; }
            set { _IsSeller = value; }
        }

        public LeaveMsgMgntQuery()
        {
            _Msg_Title = string.Empty;
            _Mainid = 0;
            // The default range runs from a month ago to today. Dates are held as yyyy-MM-dd
            // strings from local time; AddMonths clamps to the last day of a shorter month, so a
            // 31st becomes the 30th or February's end.
            DateTime nowDate = DateTime.Now;
            nowDate = nowDate.AddMonths(-1);
            _Create_DateS = nowDate.ToString("yyyy-MM-dd");
            // The clock is read again because nowDate was shifted back a month. If midnight passes
            // between the two reads, the two dates come from different days.
            nowDate = DateTime.Now;
            _Create_DateE = nowDate.ToString("yyyy-MM-dd");
            _UserName = string.Empty;
            _parent_id = 0;
            _KeyValue = string.Empty;
            _KeyType = string.Empty;
            _havenews = -1;
            // Unlike the other flag-like values, this one starts true rather than at a zero
            // default.
            _IsSeller = true;
        }
    }
}
