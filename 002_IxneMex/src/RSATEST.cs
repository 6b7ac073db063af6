namespace IxneMex
{
    // Held as a field by Erecibo; nothing of it is used.
    class RSATEST
    {
    }
}
