namespace WebModels
{
    /// <summary>
    /// A user account: the row of table UserInfo that UserService reads and writes.
    /// </summary>
    public class UserInfo
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string UserPass { get; set; }
    }
}
