/*
 * Registered user row; PostUser replaces a non-null Pwd with a Base64 salt-and-hash string.
 */
namespace SilverSpoon
{
    public partial class Registration
    {
        public string Fname { get; set; }
        public string Lname { get; set; }
        public string Mobile { get; set; }
        public string EmailId { get; set; }
        public string Pwd { get; set; }
    }
}
