/*
 * An Entity Framework Core context exposing two ETL royalty-fund tables; model building configures
 * only the publish-start-date entity, adding its index and key, while the by-author entity gets no
 * configuration here.
 */
using GALREVAN.RoyaltyFundsMng.ExtendEntities;
using System;
using Microsoft.EntityFrameworkCore;
namespace GALREVAN.RoyaltyFundsMng.ExtendDb
{
    public class RoyaltyFundsMngExtendDbContext : DbContext
    {
        public RoyaltyFundsMngExtendDbContext(DbContextOptions<RoyaltyFundsMngExtendDbContext> options) : base(options)
        {
        }

        public DbSet<ETLRoyaltyFundDetailsByPublishStartDate> ETLRoyaltyFundDetails { get; set; }

        public DbSet<ETLStaticRoyalFundDetailByAuthor> ETLStaticRoyalFundDetailByAuthors { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Base call first so EF Core's default model setup runs before the custom entity
            // configuration.
            base.OnModelCreating(modelBuilder);
            modelBuilder.Entity<ETLRoyaltyFundDetailsByPublishStartDate>(ConfigureRoyaltyFund);
        }
        private void ConfigureRoyaltyFund(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<ETLRoyaltyFundDetailsByPublishStartDate> builder)
        {
            // Non-unique index, so many rows may share one ApplicationId.
            builder.HasIndex(b => b.ApplicationId);
            builder.HasKey(b => b.Id);
        }
    }
}
