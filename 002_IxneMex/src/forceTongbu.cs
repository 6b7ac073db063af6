using System.Threading.Tasks;

namespace IxneMex
{
    /// <summary>Full product download from the API: resets the local version, then runs the sync; result text in message.</summary>
    public static class forceTongbu
    {
        public static string message = "";

        public static async Task SyncProducts(bool isSilent)
        {
            SQLiteHelper.forceSync();
            await new ClassProTongbu().SyncProducts();
            message = ClassProTongbu.message;
        }
    }
}
