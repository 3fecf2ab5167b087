using System;
using System.Runtime.InteropServices;

/// <summary>
/// Operations of CLinkedList: a list of fixed-size entries (ElementSize bytes each) copied in and
/// out by value. The entries are blocks from operator new, their pointers kept (as int) in an
/// array at +8.
/// </summary>
internal static unsafe class ConfigCore
{
    private static byte* EntryAt(CLinkedList* pList, int nIndex)
    {
        return (byte*)((int*)pList->m_pEntries)[nIndex];
    }

    /// <summary>
    /// Copies entry nIndex into pEntry; false when the index is outside the list.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bGetEntryAt(CLinkedList* pList, int nIndex, void* pEntry)
    {
        if (nIndex < 0 || nIndex >= pList->Count)
            return false;
        Buffer.MemoryCopy(EntryAt(pList, nIndex), pEntry, pList->ElementSize, pList->ElementSize);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool UpdateEntryAt(CLinkedList* pList, int nIndex, void* pEntry)
    {
        if (nIndex < 0 || nIndex >= pList->Count)
            return false;
        Buffer.MemoryCopy(pEntry, EntryAt(pList, nIndex), pList->ElementSize, pList->ElementSize);
        return true;
    }

    /// <summary>
    /// Appends a copy of pEntry.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CreateListEntry(CLinkedList* pList, void* pEntry)
    {
        if (pList->Count == pList->m_nCapacity)
        {
            int nCapacity = pList->m_nCapacity + 16;
            int* pEntries = (int*)Module1.@new((uint)(nCapacity * 4));
            if (pEntries == null)
                return false;
            for (int i = 0; i < pList->Count; i++)
                pEntries[i] = ((int*)pList->m_pEntries)[i];
            if (pList->m_pEntries != 0)
                Module1.delete(pList->m_pEntries);
            pList->m_pEntries = (int)pEntries;
            pList->m_nCapacity = nCapacity;
        }
        byte* pNew = (byte*)Module1.@new((uint)pList->ElementSize);
        if (pNew == null)
            return false;
        Buffer.MemoryCopy(pEntry, pNew, pList->ElementSize, pList->ElementSize);
        ((int*)pList->m_pEntries)[pList->Count] = (int)pNew;
        pList->Count++;
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DeleteEntryAt(CLinkedList* pList, int nIndex)
    {
        if (nIndex < 0 || nIndex >= pList->Count)
            return false;
        Module1.delete(EntryAt(pList, nIndex));
        int* pEntries = (int*)pList->m_pEntries;
        for (int i = nIndex; i < pList->Count - 1; i++)
            pEntries[i] = pEntries[i + 1];
        pList->Count--;
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SwitchListEntry(CLinkedList* pList, int nIndex1, int nIndex2)
    {
        if (nIndex1 < 0 || nIndex1 >= pList->Count || nIndex2 < 0 || nIndex2 >= pList->Count)
            return false;
        int* pEntries = (int*)pList->m_pEntries;
        int nTemp = pEntries[nIndex1];
        pEntries[nIndex1] = pEntries[nIndex2];
        pEntries[nIndex2] = nTemp;
        return true;
    }

    /// <summary>
    /// Frees every entry; the list stays usable (empty, same element size).
    /// </summary>
    internal static void DeallocLinkedList(CLinkedList* pList)
    {
        for (int i = 0; i < pList->Count; i++)
            Module1.delete(EntryAt(pList, i));
        if (pList->m_pEntries != 0)
            Module1.delete(pList->m_pEntries);
        pList->m_pEntries = 0;
        pList->Count = 0;
        pList->m_nCapacity = 0;
    }
}
