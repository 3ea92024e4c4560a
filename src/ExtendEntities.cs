/*
 * Plain entity classes with integer Id properties; the publish-start-date detail also carries an
 * ApplicationId.
 */
namespace GALREVAN.RoyaltyFundsMng.ExtendEntities
{
    public class ETLRoyaltyFundDetailsByPublishStartDate
    {
        public int Id { get; set; }

        public int ApplicationId { get; set; }
    }

    public class ETLStaticRoyalFundDetailByAuthor
    {
        public int Id { get; set; }
    }
}
