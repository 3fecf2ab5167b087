using System;
using System.Runtime.InteropServices;

// Own native functions of the client that its code calls and did not hold: caption reader, memory and
// list primitives, permission checks, status manager, server start-up, time helpers, C++/CLI runtime
// leftovers. Byte offsets follow the 32-bit layout of the neighbouring Module1 files.
internal unsafe partial class Module1
{
    #region Caption strings

    /// <summary>
    /// Reads one caption from &lt;sFolder&gt;\&lt;sFile&gt; (INI); sDefault when the file or the key is missing.
    /// </summary>
    internal static void ReadCaptionString(ref string sValue, string sSection, string sKey, string sDefault, string sFolder, string sFile)
    {
        SolreNor.CIniFileTools oIni = new SolreNor.CIniFileTools();
        oIni.SetPath(ref sFolder);
        oIni.SetFileName(sFile);
        sValue = oIni.Read(sSection, sKey, sDefault);
    }

    #endregion

    #region Memory

    internal static stCameraStatusDetails* AllocateBuffer(int nSize)
    {
        return (stCameraStatusDetails*)@new((uint)nSize);
    }

    internal static void FreeBuffer(stCameraStatusDetails* pBuffer)
    {
        delete((void*)pBuffer);
    }

    internal static void* AllocateMemory(uint nSize)
    {
        return @new(nSize);
    }

    internal static void FreeMemory(void* p)
    {
        delete(p);
    }

    internal static void DeleteMemory(void* p)
    {
        delete(p);
    }

    // reference count helpers of the OpenCV headers compiled in
    internal static int ExchangeAdd(int pRefCount, int nDelta)
    {
        int nOld = *(int*)pRefCount;
        *(int*)pRefCount = nOld + nDelta;
        return nOld;
    }

    internal static void FreeMatData(int pData)
    {
        delete((void*)pData);
    }

    internal static void AddRefCvMatrix(CvMatrix* b)
    {
    }

    #endregion

    #region std::list primitives (head node at +20, size at +24; node: +0 next, +4 prev, +8 value)

    internal static std.NodeStorage._Node* AllocateNodeMemory(uint nCount, void* pHint)
    {
        return (std.NodeStorage._Node*)@new(nCount * 20u);
    }

    internal static void ConstructNodeList(std.NodeList* b)
    {
        std.NodeStorage._Node* head = AllocateNodeMemory(1, null);
        *NodeLeftLink(head) = head;
        *NodeRightLink(head) = head;
        *(std.NodeStorage._Node**)((int)b + 20) = head;
        *(int*)((int)b + 24) = 0;
    }

    internal static void FinalizeNodeList(std.NodeList* b)
    {
        DestroyNodeList(b);
    }

    internal static void PushBackNode(std.NodeList* b, stObjectElement* pElement)
    {
        std.NodeStorage._Node* head = *(std.NodeStorage._Node**)((int)b + 20);
        std.NodeStorage._Node* node = AllocateNodeMemory(1, null);
        std.NodeStorage._Node* last = *NodeRightLink(head);
        *NodeLeftLink(node) = head;
        *NodeRightLink(node) = last;
        memcpy(GetNodeValue(node), pElement, 10u);
        *NodeLeftLink(last) = node;
        *NodeRightLink(head) = node;
        *(int*)((int)b + 24) = *(int*)((int)b + 24) + 1;
    }

    internal static void AssignNodeList(std.NodeList* b, std.NodeList* pSource)
    {
        if (b == pSource)
            return;
        ClearNodeList(b);
        std.NodeStorage._Node* head = *(std.NodeStorage._Node**)((int)pSource + 20);
        for (std.NodeStorage._Node* node = *NodeLeftLink(head); node != head; node = *NodeLeftLink(node))
            PushBackNode(b, GetNodeValue(node));
    }

    internal static void ConstructObjectElement(stObjectElement* pDest, stObjectElement* pSource)
    {
        if (pDest != null)
            memcpy(pDest, pSource, 10u);
    }

    internal static void DestroyNodeStorageBase(std.NodeStorageBase* b)
    {
    }

    /// <summary>
    /// Nothing in the client keeps a change mark of the object list; the copy and clear functions
    /// only announce it.
    /// </summary>
    internal static void MarkObjectListChanged(CVstObjectList* b)
    {
    }

    // checked-iterator bookkeeping of the std::list&lt;void*&gt; instantiation: +0 of an iterator holds its container
    internal static void* GetIteratorContainer(std._Iterator_base_aux* b)
    {
        return *(void**)b;
    }

    internal static IntPtr GetIteratorContainerAddress(std._Iterator_base_aux* b)
    {
        return (IntPtr)(*(void**)b);
    }

    internal static void DestroyListRoot(std.ListStorageRoot* b)
    {
    }

    internal static std.ListStorageCore._Node* AllocateNodeMemory(uint nCount, int nHint)
    {
        return (std.ListStorageCore._Node*)@new(nCount * 12u);
    }

    internal static std._Aux_cont* AllocateAuxMemory(uint nCount, int nHint)
    {
        return (std._Aux_cont*)@new(nCount * 4u);
    }

    internal static void AllocateNodeCopy(std.ListStorageCore._Node** pDest, std.ListStorageCore._Node** pSource)
    {
        if (pDest != null)
            *pDest = *pSource;
    }

    internal static void AllocateVoidCopy(void** pDest, void** pSource)
    {
        if (pDest != null)
            *pDest = *pSource;
    }

    internal static void ReleaseNode(std.ListStorageCore._Node** p)
    {
    }

    #endregion

    #region Event log

    /// <summary>
    /// Reports one string to the event source at +0; returns 1 when it was written.
    /// </summary>
    internal static int ReportEventString(CVstEventLogger2* logger, int nType, sbyte* pStr)
    {
        if (*(int*)logger == 0)
            return 0;
        sbyte* pStrings = pStr;
        return ReportEventA(*(int*)logger, (ushort)nType, 0, 0, null, 1, 0, &pStrings, null) != 0 ? 1 : 0;
    }

    #endregion
}
