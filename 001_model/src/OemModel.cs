/*
 * Groups display settings as mutable properties: two bool flags that start false and several
 * free-text fields that stay null until assigned. There is no export method or other logic, so
 * whatever reads these values decides what null or false means.
 */
namespace model
{
    public class OemModel
    {
        /// <summary>
        /// Starts false, so a new instance reports Isoem false until a caller sets it.
        /// </summary>
        private bool _isoem = false;

        public bool Isoem
        {
            get { return _isoem; }
            set { _isoem = value; }
        }
        private string _companyName;

        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }
        private string _softName;

        public string SoftName
        {
            get { return _softName; }
            set { _softName = value; }
        }
        private string _address;

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        private string _telephone;


        public string Telephone
        {
            get { return _telephone; }
            set { _telephone = value; }
        }
        private string _email;

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }



        /// <summary>
        /// Homepage, like every string field here, is stored as given with no format check.
        /// </summary>
        private string _homepage;

        public string Homepage
        {
            get { return _homepage; }
            set { _homepage = value; }
        }
        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }



        /// <summary>
        /// OnlyVoice also starts false; nothing in this class changes it.
        /// </summary>
        private bool _onlyVoice = false;

        public bool OnlyVoice
        {
            get { return _onlyVoice; }
            set { _onlyVoice = value; }
        }
    }
}
