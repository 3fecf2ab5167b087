/*
 * Declares opaque native types as empty sequential structs, so managed code can pass typed
 * pointers to them without touching their contents. Each struct's only layout fact is the four
 * bytes set by StructLayout Size, and none declares a field, so nothing here reads or writes their
 * memory. NativeCppClass marks each one as an unmanaged type in metadata.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Standard library containers, iterators and allocators of the native build, reached only through
// pointers at the offsets Module1 uses (deque-like ranges: +20 map size, +24 offset, +28 count;
// views and iterators: +0 container, +4 position).
namespace std
{
    /// <summary>
    /// Size = 4 fixes sizeof at 4 even though the struct is empty. Pointer arithmetic on any of
    /// these types therefore steps by four bytes: with a pointer p of one of these types, p + 2
    /// lies 8 bytes past p. Changing Size shifts every such step and every stackalloc of these
    /// types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct AllocatorTag { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct BlockAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct BlockBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct BufferHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct BufferSource { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct BufferSpan { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ByteSlice { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct DirectionVector { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct EdgeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct EdgeVector { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ElementSlice { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct EntryHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct HandleOwner { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct KeyBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ListEntry { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ListHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ListIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ListNodeOwner { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ListOwner { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ListRange { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ListView { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct MapEntry { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct MapHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct MapOwner { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct NativeRangeHandleF { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct NodeAllocator { }
    /// <summary>
    /// The nested _Node is a separate four-byte type, not the enclosing one, so a pointer to it and
    /// a pointer to its container convert only by an explicit cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct NodeList { [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct _Node { } }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct NodePair { }
    /// <summary>
    /// Same nesting as the node type above: the outer struct and its _Node are distinct pointer
    /// types of equal size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct NodeTree { [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct _Node { } }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct PairAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct PathAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct PointValue { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct PointVector { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct PointerAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct QueueRange { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct QueueView { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct RawNode { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ResetHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct SequenceBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct SequenceView { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct SetEntry { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct SetHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct SetOwner { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct SetRange { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct SetView { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ShapeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct SharedBlock { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct TreeOwner { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct TriangleIndexAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ValueBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ValueNodeAllocator { }
    /// <summary>
    /// This outer struct and its _Node likewise get four bytes each and cannot be swapped without a
    /// cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ValueNodeTree { [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct _Node { } }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct VertexAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct WindowRange { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct WindowView { }
    /// <summary>
    /// Being empty, this struct carries no offsets of its own; code that reaches its contents goes
    /// through casts to int or byte pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct _Aux_cont { }
    /// <summary>
    /// The structs from here to the end of the namespace follow the same empty four-byte pattern as
    /// those above it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct bi { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct bm { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct de { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct hh { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct hm { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct hn { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct ht { }
    /// <summary>
    /// The nested _Node has the same four-byte size as the other nested node types in this
    /// namespace.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct hu { [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct _Node { } }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct hv { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct hw { }
    [StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct hx { }
}
