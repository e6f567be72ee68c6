/*
 * Pairs a stored value with display text for list controls.
 */
namespace model
{
    public class ComboboxItem
    {
        private string _value;
        private string _display;

        public ComboboxItem() { }
        public ComboboxItem(string value, string display)
        {
            _value = value;
            _display = display;
        }
        public string Value { get { return _value; } set { _value = value; } }
        public string Display { get { return _display; } set { _display = value; } }
        /// <summary>
        /// Returns Display, so a control that shows items through ToString lists the text while
        /// Value keeps the key.
        /// </summary>
        public override string ToString() { return _display; }

    }

}
