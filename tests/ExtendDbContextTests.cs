/*
 * Tests the extended context on in-memory SQLite, where xUnit builds a fresh instance and schema
 * per test, checking that detail rows may share an ApplicationId and author rows get distinct Ids.
 */
using GALREVAN.RoyaltyFundsMng.ExtendEntities;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;
namespace GALREVAN.RoyaltyFundsMng.ExtendDb
{
    public class ExtendDbContextTests
    {
        private readonly RoyaltyFundsMngExtendDbContext context = new(new DbContextOptionsBuilder<RoyaltyFundsMngExtendDbContext>().UseSqlite("Data Source=:memory:").Options);

        public ExtendDbContextTests()
        {
            // The in-memory database exists only while its connection is open, so it is opened
            // before EnsureCreated builds the tables.
            context.Database.OpenConnection();
            context.Database.EnsureCreated();
        }

        [Fact]
        public void DetailsShareOneApplication()
        {
            context.ETLRoyaltyFundDetails.AddRange(new ETLRoyaltyFundDetailsByPublishStartDate { ApplicationId = 7 }, new ETLRoyaltyFundDetailsByPublishStartDate { ApplicationId = 7 });
            context.SaveChanges();
            Assert.Equal(2, context.ETLRoyaltyFundDetails.Count(d => d.ApplicationId == 7));
        }

        [Fact]
        public void AuthorTotalsGetOwnKeys()
        {
            context.ETLStaticRoyalFundDetailByAuthors.AddRange(new ETLStaticRoyalFundDetailByAuthor(), new ETLStaticRoyalFundDetailByAuthor());
            context.SaveChanges();
            // Both rows start with Id 0, so a distinct count of 2 shows saving assigned separate
            // keys.
            Assert.Equal(2, context.ETLStaticRoyalFundDetailByAuthors.Select(a => a.Id).Distinct().Count());
        }
    }
}
