/*
 * Serves the restaurant ordering data as SOAP web methods over one Entity Framework context held
 * in sp. Read methods filter a table with LINQ and turn the matches into lists. GetFoodByRest
 * matches categories on rest_id, GetFoodByCat matches items on fkid, and orders are found by uname
 * with status or iname. Write methods add or change tracked entities and then call SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Services;


namespace SilverSpoon
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class SilverspoonWeb : System.Web.Services.WebService
    {
        /// <summary>
        /// One context serves every call on this service instance, and Dispose releases it.
        /// </summary>
        SilverSpoonEntities sp = new SilverSpoonEntities();
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        [WebMethod]
        public string PostUser(Registration rg)
        {
            if (rg != null)
            {
                // A null password skips hashing and is saved as null.
                if (rg.Pwd != null)
                {
                    // Uses a fresh random 16-byte salt with 600,000 SHA-256 iterations. The stored
                    // value is the salt followed by a 32-byte key, 48 bytes in all, which Base64
                    // turns into 64 characters. Checking a password therefore needs the first 16
                    // bytes as the salt.
                    Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(rg.Pwd, 16, 600000, HashAlgorithmName.SHA256);
                    rg.Pwd = Convert.ToBase64String(kdf.Salt.Concat(kdf.GetBytes(32)).ToArray());
                }
                sp.Registrations.Add(rg);
                sp.SaveChanges();

                return "Registered Sucessfully";
            }
            return "Registered Failed";
        }

        [WebMethod]
        public List<Restaurant> GetRestaurantDetails()
        {
            return sp.Restaurants.ToList();
        }
        [WebMethod]
        public List<Food_Category> GetFoodByRest(int id)
        {
            return sp.Food_Category.Where(s => s.rest_id == id).ToList();
        }
        [WebMethod]
        public List<fooditem> GetFoodByCat(int id)
        {
            return sp.fooditems.Where(s => s.fkid == id).ToList();
        }
        [WebMethod]
        public List<fooditem> GetFoodDetails(int id)
        {
            return sp.fooditems.Where(s => s.fid == id).ToList();
        }
       
        [WebMethod]
        public List<tbleorde> GetPriceofOrderByUser(string uname)
        {
            
            return sp.tbleordes.Where(s => s.uname == uname).ToList();
        }

        [WebMethod]
        public string PostInserttblOrder(tbleorde ord)
        {
            if (ord != null)
            {
                sp.tbleordes.Add(ord);
                sp.SaveChanges();

                return "Insert Sucessfully";
            }
            return "Failed";
        }

        [WebMethod]
        public List<tbleorde> getorder(string uname, string status)
        {
            List<tbleorde> ord = sp.tbleordes.Where(o=>o.status==status && o.uname == uname).ToList();
            // Returns null rather than an empty list when no order matches both status and uname.
            if (ord.Count>0)
            {
                return ord;
            }
            return null;
        }

        [WebMethod]
        public string updateorder(string uname, string status, string iname)
        {
            // SingleOrDefault throws if several orders share this iname and uname. It yields null
            // when none match, which leads to the failure message.
            tbleorde ord = sp.tbleordes.Where(o => o.iname == iname && o.uname == uname).SingleOrDefault();
            if(ord != null)
            {                
                ord.status = status;
                sp.SaveChanges();
                return "Succespfully Updated.!";

            }
            return "There should be some problem...";
        }

        protected override void Dispose(bool disposing)
        {
            sp.Dispose();
            base.Dispose(disposing);
        }
    }
}
