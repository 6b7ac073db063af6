namespace IxneMex
{
    // ClassProTongbu.cs imports this class's statics and uses none of them.
    public static class ClassVBonuSharper
    {
    }
}
