/*
 * Wraps a list of SeatModel with a result value and a count; count is stored separately and is not
 * taken from data.Count.
 */
using System.Collections.Generic;

namespace model
{
    public class SeatPage
    {
        private int _result;
        private int _count;
        private List<SeatModel> _data;
        public int result { get => _result; set => _result = value; }
        public int count { get => _count; set => _count = value; }
        public List<SeatModel> data { get => _data; set => _data = value; }
    }
}
