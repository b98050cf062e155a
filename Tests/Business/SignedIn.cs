namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The current user of a call (call context currentUserId): the data access stamps him as creator and updater.
    /// </summary>
    internal static class SignedIn
    {
        public static int User()
        {
            return ServiceCall.SignIn().Id;
        }
    }
}
