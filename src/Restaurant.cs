/*
 * Restaurant row returned whole by GetRestaurantDetails; latitude and longitude are strings, and
 * rest_id keys its food categories.
 */
namespace SilverSpoon
{
    public partial class Restaurant
    {
        public int rest_id { get; set; }
        public string rest_name { get; set; }
        public string address { get; set; }
        public string location { get; set; }
        public string contact_num { get; set; }
        public string emailid { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string image { get; set; }
    }
}
