/*
 * Order line looked up by uname, iname and status; price and qty are strings.
 */
namespace SilverSpoon
{
    public partial class tbleorde
    {
        public string uname { get; set; }
        public string price { get; set; }
        public string iname { get; set; }
        public string qty { get; set; }
        public string status { get; set; }
    }
}
