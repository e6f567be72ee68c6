/*
 * Holds one seat record with lower-case property names; addTime is kept as a string rather than a
 * DateTime, so no date parsing happens here.
 */
namespace model
{
    public class SeatModel
    {
        private int _id;
        private string _ucuid;
        private string _seatNumber;
        private string _addTime;

        public int id { get => _id; set => _id = value; }
        public string ucuid { get => _ucuid; set => _ucuid = value; }
        public string seatNumber { get => _seatNumber; set => _seatNumber = value; }
        public string addTime { get => _addTime; set => _addTime = value; }
    }
}
