/*
 * Groups the base station's state into three plain holders: status (atomic clock and receiver),
 * time (date, time and Mjd) and position (Lng, Lat and X, Y, Z). BaseStateDto only keeps
 * references to these three objects and never creates them, so each of its properties stays null
 * until a caller assigns one. Every value is stored as a raw string, so any parsing or unit
 * handling is left to the code that fills or reads these objects.
 */
namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Dto
{
    /// <summary>
    /// 基准情况封装
    /// </summary>
    class BaseStateDto
    {
        /*基准情况dto*/
        private BaseInfo baseInfo;
        private BaseTime baseTime;
        private BasePosition basePosition;


        /// <summary>
        /// The setter stores the caller's object itself, not a copy, so later changes made through
        /// that object are visible here.
        /// </summary>
        internal BaseInfo BaseInfo
        {
            get { return baseInfo; }
            set { baseInfo = value; }
        }
        internal BaseTime BaseTime
        {
            get { return baseTime; }
            set { baseTime = value; }
        }
        internal BasePosition BasePosition
        {
            get { return basePosition; }
            set { basePosition = value; }
        }
    }



    /// <summary>
    /// Both statuses are free text; nothing here limits them to a set of values.
    /// </summary>
    class BaseInfo
    {
        //1基准情况
        private string atomicClocksStatus;
        private string receiverStatus;

        public string AtomicClocksStatus
        {
            get { return atomicClocksStatus; }
            set { atomicClocksStatus = value; }
        }
        public string ReceiverStatus
        {
            get { return receiverStatus; }
            set { receiverStatus = value; }
        }

    }



    /// <summary>
    /// Date, Time and Mjd are independent strings; nothing here checks that they describe the same
    /// moment.
    /// </summary>
    class BaseTime
    {
        //2时间(时分秒米秒，日月年)
        private string date;
        private string time;
        private string mjd;


        public string Date
        {
            get { return date; }
            set { date = value; }
        }
        public string Time
        {
            get { return time; }
            set { time = value; }
        }
        public string Mjd
        {
            get { return mjd; }
            set { mjd = value; }
        }
    }



    /// <summary>
    /// The X, Y and Z strings sit beside Lng and Lat, but nothing here converts between the two
    /// forms or checks that they agree.
    /// </summary>
    class BasePosition
    {
        //3位置
        private string lng;
        private string lat;
        private string x;
        private string y;
        private string z;

        public string Lng
        {
            get { return lng; }
            set { lng = value; }
        }
        public string Lat
        {
            get { return lat; }
            set { lat = value; }
        }
        public string X
        {
            get { return x; }
            set { x = value; }
        }
        public string Y
        {
            get { return y; }
            set { y = value; }
        }
        public string Z
        {
            get { return z; }
            set { z = value; }
        }
    }
}
