/*
 * Menu item row with a text price; GetFoodByCat filters fkid, GetFoodDetails fid.
 */
namespace SilverSpoon
{
    public partial class fooditem
    {
        public int fid { get; set; }
        public int fkid { get; set; }
        public string fname { get; set; }
        public string image { get; set; }
        public string price { get; set; }
    }
}
