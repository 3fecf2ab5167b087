/*
 * Gives the native NativeBlock value type a CopyFrom operation that hands both block pointers, in
 * order, to Module1.AssignBj.
 */
namespace std
{
    [Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB, System.Runtime.CompilerServices.NativeCppClass]
    internal struct NativeBlock
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void CopyFrom(NativeBlock* b, NativeBlock* d)
        {
            Module1.AssignBj(b, d);
        }
    }
}
