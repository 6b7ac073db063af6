/*
 * Holds one database connection string in a public, writable instance field.
 */
namespace ClassLibrary1_c
{
    public class ConnectionSettings
    {
        /// <summary>
        /// Each new instance starts with this value, and callers can reassign it.
        /// </summary>
        public string connetionString = "Data Source =203.0.113.10,1433; Initial Catalog=sampledb;User ID=sampleuser;Password=YOUR_PASSWORD_HERE";
    }
}
