/*
 * xUnit tests for SilverspoonWeb, run against a SQLite file that is rebuilt for every test. xUnit
 * creates a new instance of the class for each test, so the constructor runs each time. It deletes
 * SilverSpoon.db, runs the SilverSpoon.sql schema, seeds the data and then creates the web object.
 * Each test calls one web method and checks what it returns. Tests that write data also read the
 * row back with raw SQL through the same Database.
 */
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using Xunit;

namespace SilverSpoon.Tests
{
    public class SilverspoonWebTests
    {
        Database db = new SilverSpoonEntities().Database;
        SilverspoonWeb web;

        public SilverspoonWebTests()
        {
            // File.Delete does not throw when the file is missing, so the first run also works.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SilverSpoon.db"));
            db.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SilverSpoon.sql")));
            // The {0}-style placeholders become command parameters rather than being pasted into
            // the SQL text.
            db.ExecuteSqlCommand("insert into Restaurant (rest_id, rest_name) values ({0}, {1}), ({2}, {3})", 1, "Spoon House", 2, "Fork Inn");
            // Category 10 belongs to restaurant 1, and category 11 to restaurant 2.
            db.ExecuteSqlCommand("insert into Food_Category (F_cat_id, rest_id) values ({0}, {1}), ({2}, {3})", 10, 1, 11, 2);
            // Soup (100) is in category 10, and Cake (101) is in category 11.
            db.ExecuteSqlCommand("insert into fooditem (fid, fkid, fname) values ({0}, {1}, {2}), ({3}, {4}, {5})", 100, 10, "Soup", 101, 11, "Cake");
            // Ann has Soup in her cart and has paid for Cake; Bob has Soup in his cart. The order
            // tests depend on these rows.
            db.ExecuteSqlCommand("insert into tbleorde (uname, iname, status) values ({0}, {1}, {2}), ({3}, {4}, {5}), ({6}, {7}, {8})",
                "ann", "Soup", "cart", "ann", "Cake", "paid", "bob", "Soup", "cart");
            web = new SilverspoonWeb();
        }

        [Fact]
        public void HelloWorld()
        {
            Assert.Equal("Hello World", web.HelloWorld());
        }

        [Fact]
        public void PostUser()
        {
            Assert.Equal("Registered Sucessfully", web.PostUser(new Registration { Fname = "Ann", EmailId = "ann@example.org", Pwd = "pw" }));
            // The stored password must not equal the plain "pw", so PostUser has to change it
            // before saving.
            Assert.NotEqual("pw", db.SqlQuery<string>("select Pwd from Registration where EmailId = {0}", "ann@example.org").Single());
            Assert.Equal("Registered Failed", web.PostUser(null));
        }

        [Fact]
        public void GetRestaurantDetails()
        {
            // Both sides are sorted so the result does not depend on the order in which rows come
            // back.
            Assert.Equal(new[] { "Fork Inn", "Spoon House" }, web.GetRestaurantDetails().Select(r => r.rest_name).OrderBy(n => n));
        }

        [Fact]
        public void GetFoodByRest()
        {
            // Restaurant 1 has only category 10.
            Assert.Equal(10, web.GetFoodByRest(1).Single().F_cat_id);
        }

        [Fact]
        public void GetFoodByCat()
        {
            Assert.Equal("Cake", web.GetFoodByCat(11).Single().fname);
        }

        [Fact]
        public void GetFoodDetails()
        {
            Assert.Equal("Soup", web.GetFoodDetails(100).Single().fname);
        }

        [Fact]
        public void GetPriceofOrderByUser()
        {
            // Both of Ann's orders come back, whatever their status.
            Assert.Equal(new[] { "Cake", "Soup" }, web.GetPriceofOrderByUser("ann").Select(o => o.iname).OrderBy(n => n));
        }

        [Fact]
        public void PostInserttblOrder()
        {
            Assert.Equal("Insert Sucessfully", web.PostInserttblOrder(new tbleorde { uname = "cid", iname = "Tea", status = "cart" }));
            Assert.Equal("Tea", db.SqlQuery<string>("select iname from tbleorde where uname = {0}", "cid").Single());
            Assert.Equal("Failed", web.PostInserttblOrder(null));
        }

        [Fact]
        public void getorder()
        {
            // Only Soup has the status cart for Ann; a status with no rows gives null rather than
            // an empty list.
            Assert.Equal("Soup", web.getorder("ann", "cart").Single().iname);
            Assert.Null(web.getorder("ann", "gone"));
        }

        [Fact]
        public void updateorder()
        {
            Assert.Equal("Succespfully Updated.!", web.updateorder("bob", "paid", "Soup"));
            Assert.Equal("paid", db.SqlQuery<string>("select status from tbleorde where uname = {0}", "bob").Single());
            // Bob has no Cake row, so this update changes nothing and returns the failure message.
            Assert.Equal("There should be some problem...", web.updateorder("bob", "paid", "Cake"));
        }
    }
}
