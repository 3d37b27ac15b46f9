/*
 * Plain data holder pairing a RecordID string with an Email string.
 */
namespace GlobalEmailService
{
    public class GlobalEmailJsonRequestRecord
    {
        public string RecordID { get; set; }
        public string Email { get; set; }
    }
}
