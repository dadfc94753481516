/*
 * Food category row; rest_id ties it to its restaurant.
 */
namespace SilverSpoon
{
    public partial class Food_Category
    {
        public int F_cat_id { get; set; }
        public string F_cat_name { get; set; }
        public string image { get; set; }
        public int rest_id { get; set; }
    }
}
