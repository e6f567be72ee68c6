/*
 * Holds one template group: an id, a product type number and a group name, all as plain properties
 * with no checks.
 */
namespace model
{
    public class TemplateGroupModel
    {
        private int _id;
        private int _productType;
        private string _groupName;
         public  string GroupName { get { return _groupName; } set { _groupName = value; } }
        public  int ProductType { get { return _productType; } set { _productType = value; } }
        public  int Id { get { return _id; } set { _id = value; } }
        
    }
}
