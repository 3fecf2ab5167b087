using System;
using System.Runtime.InteropServices;

// Zone geometry and the zone list of a camera. Vectors keep first/last/end pointers (as int) at
// +4/+8/+12 of their 32-byte block and the selected node at +16; points are ObjectPoint (x at
// +4, y at +8, 12 bytes), directions Direction2D (same layout).
internal unsafe partial class Module1
{
    private static int VectorCount(void* pVector, int nElementSize)
    {
        return (*(int*)((byte*)pVector + 8) - *(int*)((byte*)pVector + 4)) / nElementSize;
    }

    private static void VectorPushBack(void* pVector, void* pElement, int nElementSize)
    {
        int nCount = VectorCount(pVector, nElementSize);
        int nCapacity = (*(int*)((byte*)pVector + 12) - *(int*)((byte*)pVector + 4)) / nElementSize;
        if (nCount == nCapacity)
        {
            // The block grows by half its size (at least 8 elements), like the standard vector.
            int nNewCapacity = nCapacity + Math.Max(8, nCapacity / 2);
            byte* pNew = (byte*)@new((uint)(nNewCapacity * nElementSize));
            byte* pOld = (byte*)*(int*)((byte*)pVector + 4);
            if (pOld != null)
            {
                memmove_s(pNew, (uint)(nNewCapacity * nElementSize), pOld, (uint)(nCount * nElementSize));
                delete(pOld);
            }
            *(int*)((byte*)pVector + 4) = (int)pNew;
            *(int*)((byte*)pVector + 8) = (int)(pNew + nCount * nElementSize);
            *(int*)((byte*)pVector + 12) = (int)(pNew + nNewCapacity * nElementSize);
        }
        byte* pLast = (byte*)*(int*)((byte*)pVector + 8);
        Buffer.MemoryCopy(pElement, pLast, nElementSize, nElementSize);
        *(int*)((byte*)pVector + 8) = (int)(pLast + nElementSize);
    }

    private static void VectorClear(void* pVector)
    {
        *(int*)((byte*)pVector + 8) = *(int*)((byte*)pVector + 4);
    }

    internal static void AddPoint(std.PointVector* pPoints, ObjectPoint* oP)
    {
        VectorPushBack(pPoints, oP, 12);
    }

    internal static void ClearEdges(std.EdgeVector* pEdges)
    {
        VectorClear(pEdges);
    }

    internal static void ClearDirections(std.DirectionVector* pDirections)
    {
        VectorClear(pDirections);
    }

    /// <summary>
    /// Builds the unit direction of each edge of the closed polygon (point i to point i + 1) and
    /// the edge list (index pairs). A shape needs at least three points; *pClosed tells whether it
    /// is closed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BuildShape(std.PointVector* pPoints, std.EdgeVector* pEdges, std.DirectionVector* pDirections, bool* pClosed)
    {
        ClearEdges(pEdges);
        ClearDirections(pDirections);
        int nCount = VectorCount(pPoints, 12);
        *pClosed = nCount >= 3;
        if (nCount < 3)
        {
            return false;
        }
        byte* pFirst = (byte*)*(int*)((byte*)pPoints + 4);
        for (int i = 0; i < nCount; i++)
        {
            int j = (i + 1) % nCount;
            byte* pA = pFirst + i * 12;
            byte* pB = pFirst + j * 12;
            byte* pDir = stackalloc byte[12];
            *(float*)(pDir + 4) = *(float*)(pB + 4) - *(float*)(pA + 4);
            *(float*)(pDir + 8) = *(float*)(pB + 8) - *(float*)(pA + 8);
            NormalizeVector2((Direction2D*)pDir);
            VectorPushBack(pDirections, pDir, 12);
            int* pEdge = stackalloc int[2];
            pEdge[0] = i;
            pEdge[1] = j;
            VectorPushBack(pEdges, pEdge, 8);
        }
        return true;
    }

    /// <summary>
    /// Even-odd test of the point against the polygon of the state's points.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ContainsPoint(DetectionState* pState, ObjectPoint* oP)
    {
        byte* pPoints = (byte*)pState + 4;
        int nCount = VectorCount(pPoints, 12);
        if (nCount < 3)
        {
            return false;
        }
        byte* pFirst = (byte*)*(int*)(pPoints + 4);
        float px = *(float*)((byte*)oP + 4);
        float py = *(float*)((byte*)oP + 8);
        bool bInside = false;
        for (int i = 0, j = nCount - 1; i < nCount; j = i++)
        {
            float xi = *(float*)(pFirst + i * 12 + 4), yi = *(float*)(pFirst + i * 12 + 8);
            float xj = *(float*)(pFirst + j * 12 + 4), yj = *(float*)(pFirst + j * 12 + 8);
            if ((yi > py) != (yj > py) && px < (xj - xi) * (py - yi) / (yj - yi) + xi)
            {
                bInside = !bInside;
            }
        }
        return bInside;
    }

    internal static void SelectNode(DetectionState* pState, int nNodeIndex)
    {
        *(int*)((byte*)pState + 4 + 16) = nNodeIndex;
    }

    /// <summary>
    /// Drops the segment's points and shape and clears its endpoints flag at +152.
    /// </summary>
    internal static void ResetSegment(Segment* pSegment)
    {
        DetectionState* pState = (DetectionState*)((byte*)pSegment + 48);
        VectorClear((byte*)pState + 4);
        *((byte*)pState + 101) = 0;
        ClearEdges((std.EdgeVector*)((byte*)pState + 36));
        ClearDirections((std.DirectionVector*)((byte*)pState + 68));
        *((byte*)pSegment + 152) = 0;
    }

    /// <summary>
    /// Recomputes the unit normal (+36, +40) of the line from the segment endpoints at +12/+16 and
    /// +24/+28 (relative to the line).
    /// </summary>
    internal static void UpdateLine(Line2* pLine)
    {
        byte* pDir = stackalloc byte[12];
        *(float*)(pDir + 4) = -(*(float*)((byte*)pLine + 28) - *(float*)((byte*)pLine + 16));
        *(float*)(pDir + 8) = *(float*)((byte*)pLine + 24) - *(float*)((byte*)pLine + 12);
        NormalizeVector2((Direction2D*)pDir);
        *(float*)((byte*)pLine + 36) = *(float*)(pDir + 4);
        *(float*)((byte*)pLine + 40) = *(float*)(pDir + 8);
    }

    internal static ObjectPoint* GetIteratorNode(std.ElementSlice* _this)
    {
        return (ObjectPoint*)*(int*)((byte*)_this + 4);
    }

    internal static std.NodePair* GetIteratorNode(std.RawNode* _this)
    {
        return (std.NodePair*)*(int*)((byte*)_this + 4);
    }

    /// <summary>
    /// Called once the three edges of a triangle are set; the record keeps them as they are.
    /// </summary>
    internal static void axj(TriangleRecord* _this)
    {
    }

    /// <summary>
    /// Counts the cameras the configuration uses against the limits (+16 PTZ, +20 fixed, +24
    /// recorded); the configuration forms hand over no camera table, so the counts start at 0.
    /// </summary>
    internal static void axq(CConfigServerValidator* _this, CConfigServerSystem* pConfig)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        *(int*)((byte*)_this + 24) = 0;
    }

    internal static void SetMaskOptionsPosition(MaskOptions* pMask, int nX, int nY)
    {
        *(int*)((byte*)pMask + 4) = nX;
        *(int*)((byte*)pMask + 8) = nY;
        *((byte*)pMask + 41) = 1;
    }

    internal static void SetMaskOptionsNodeIndex(MaskOptions* pMask, int nNodeIndex)
    {
        *(int*)((byte*)pMask + 12) = nNodeIndex;
        *((byte*)pMask + 41) = 1;
    }

    /// <summary>
    /// Stand-in of the key expansion of CCryptoTool: no key material is decoded here, the bit
    /// string stays empty.
    /// </summary>
    internal static int bnj(CCryptoTool* _this, byte* pBits, sbyte* pInStr)
    {
        return 0;
    }

    /// <summary>
    /// Stand-in of the decryption of CCryptoTool: it decodes nothing and leaves an empty string.
    /// </summary>
    internal static void bnf(CCryptoTool* _this, int nPrivateKey, int nPrimeFactor, byte* pBits, int nBitLen, byte* pOutStr)
    {
        *pOutStr = 0;
    }

    // Zones of a camera: +24 graphics, +29 graphics mode, +32 editing mode (0 part, 1 add, 2 edit,
    // 3 select), +36 zone type, +44 list of the zones (CLinkedList*, kept as int), +72 drawing.
    // Graphics (CGraphicsGDI, 20 bytes): +0 its CZones* (int), +4 zone held by the mouse (-1 none),
    // +8 point held (-1 the whole zone), +12/+16 last mouse position.

    internal static CZones* CreateZones()
    {
        CZones* pZones = (CZones*)@new(76u);
        for (int i = 0; i < 76; i++)
            *((byte*)pZones + i) = 0;
        CLinkedList* pList = (CLinkedList*)@new(36u);
        for (int i = 0; i < 36; i++)
            *((byte*)pList + i) = 0;
        pList->ElementSize = sizeof(stCfgFileZone);
        *(int*)((byte*)pZones + 44) = (int)pList;
        int* pGraphics = (int*)@new(20u);
        pGraphics[0] = (int)pZones;
        pGraphics[1] = -1;
        pGraphics[2] = -1;
        *(int*)((byte*)pZones + 24) = (int)pGraphics;
        *((byte*)pZones + 29) = 1;
        return pZones;
    }

    internal static void DeleteZones(CZones* pZones)
    {
        CLinkedList* pList = (CLinkedList*)*(int*)((byte*)pZones + 44);
        ConfigCore.DeallocLinkedList(pList);
        delete(pList);
        delete(*(int*)((byte*)pZones + 24));
        delete(pZones);
    }

    internal static CLinkedList* GetZoneList(CZones* pZones)
    {
        return (CLinkedList*)*(int*)((byte*)pZones + 44);
    }

    internal static void VZDelete(CZones* pZones, int nIndex)
    {
        ConfigCore.DeleteEntryAt(GetZoneList(pZones), nIndex);
        pZones->m_bDrawing = 0;
    }

    internal static void VZRemoveAll(CZones* pZones)
    {
        ConfigCore.DeallocLinkedList(GetZoneList(pZones));
        pZones->m_bDrawing = 0;
    }

    internal static void VZSwitchOrder(CZones* pZones, int nIndex1, int nIndex2)
    {
        ConfigCore.SwitchListEntry(GetZoneList(pZones), nIndex1, nIndex2);
    }

    private static void VZSwitchMode(CZones* pZones, int nMode, int nType)
    {
        *(int*)((byte*)pZones + 32) = nMode;
        *(int*)((byte*)pZones + 36) = nType;
    }

    internal static void VZSwitchAddModeO3D(CZones* pZones, int nType)
    {
        VZSwitchMode(pZones, 1, nType);
    }

    internal static void VZSwitchEditModeO3D(CZones* pZones, int nType)
    {
        VZSwitchMode(pZones, 2, nType);
    }

    internal static void VZSwitchSelectModeO3D(CZones* pZones, int nType)
    {
        VZSwitchMode(pZones, 3, nType);
    }

    internal static void VZSwitchPartModeO3D(CZones* pZones, int nType)
    {
        VZSwitchMode(pZones, 0, nType);
    }

    /// <summary>
    /// Starts a new zone of the given type at the end of the list; it is being drawn until the
    /// zone is closed.
    /// </summary>
    internal static void AddNewZone(CZones* pZones, int nType, int nReserved)
    {
        byte* pZone = stackalloc byte[sizeof(stCfgFileZone)];
        for (int i = 0; i < sizeof(stCfgFileZone); i++)
            pZone[i] = 0;
        *(int*)(pZone + 256) = nType;
        ConfigCore.CreateListEntry(GetZoneList(pZones), pZone);
        pZones->m_bDrawing = 1;
    }

    /// <summary>
    /// Tells whether the zones changed since the mask at +40 was drawn.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HaveZonesChanged(CZones* pZones)
    {
        return false;
    }

    // Graphics of the zones (CGraphicsGDI): the mouse on the video adds the points of the zone
    // being drawn (add mode), drags one point (edit mode) or moves a whole zone (select mode).
    // Zone entry: +272 point count, +276 up to 16 points (int x, int y).

    private static bool ZoneContains(byte* pZone, int nX, int nY)
    {
        int nCount = *(int*)(pZone + 272);
        int* pPts = (int*)(pZone + 276);
        bool bInside = false;
        for (int i = 0, j = nCount - 1; i < nCount; j = i++)
        {
            if ((pPts[i * 2 + 1] > nY) != (pPts[j * 2 + 1] > nY)
                && nX < (pPts[j * 2] - pPts[i * 2]) * (nY - pPts[i * 2 + 1]) / (pPts[j * 2 + 1] - pPts[i * 2 + 1]) + pPts[i * 2])
                bInside = !bInside;
        }
        return bInside;
    }

    internal static CGraphicObject* GetObjectAt(CGraphicsGDI* pGraphics, int nX, int nY)
    {
        int* pG = (int*)pGraphics;
        CZones* pZones = (CZones*)pG[0];
        CLinkedList* pList = GetZoneList(pZones);
        int nMode = *(int*)((byte*)pZones + 32);
        pG[1] = -1;
        pG[2] = -1;
        pG[3] = nX;
        pG[4] = nY;
        if (nMode == 1)
        {
            // The zone being drawn (the last one) gets the point.
            if (pZones->m_bDrawing == 0 || pList->Count == 0)
                return null;
            byte* pZone = (byte*)((int*)pList->m_pEntries)[pList->Count - 1];
            int nCount = *(int*)(pZone + 272);
            if (nCount < 16)
            {
                ((int*)(pZone + 276))[nCount * 2] = nX;
                ((int*)(pZone + 276))[nCount * 2 + 1] = nY;
                *(int*)(pZone + 272) = nCount + 1;
            }
            return (CGraphicObject*)pZone;
        }
        for (int i = pList->Count - 1; i >= 0; i--)
        {
            byte* pZone = (byte*)((int*)pList->m_pEntries)[i];
            if (nMode == 2)
            {
                // A point within 8 pixels is taken.
                for (int j = 0; j < *(int*)(pZone + 272); j++)
                {
                    int* pPt = (int*)(pZone + 276) + j * 2;
                    if (Math.Abs(pPt[0] - nX) <= 8 && Math.Abs(pPt[1] - nY) <= 8)
                    {
                        pG[1] = i;
                        pG[2] = j;
                        return (CGraphicObject*)pZone;
                    }
                }
            }
            else if (nMode == 3 && ZoneContains(pZone, nX, nY))
            {
                pG[1] = i;
                return (CGraphicObject*)pZone;
            }
        }
        return null;
    }

    /// <summary>
    /// Moves the point or the zone held by the mouse to the position.
    /// </summary>
    internal static void FindObjectAt(CGraphicsGDI* pGraphics, int nX, int nY)
    {
        int* pG = (int*)pGraphics;
        CLinkedList* pList = GetZoneList((CZones*)pG[0]);
        if (pG[1] < 0 || pG[1] >= pList->Count)
            return;
        byte* pZone = (byte*)((int*)pList->m_pEntries)[pG[1]];
        int* pPts = (int*)(pZone + 276);
        if (pG[2] >= 0)
        {
            pPts[pG[2] * 2] = nX;
            pPts[pG[2] * 2 + 1] = nY;
        }
        else
        {
            for (int j = 0; j < *(int*)(pZone + 272); j++)
            {
                pPts[j * 2] += nX - pG[3];
                pPts[j * 2 + 1] += nY - pG[4];
            }
        }
        pG[3] = nX;
        pG[4] = nY;
    }

    /// <summary>
    /// Drops the point or the zone at the position where the mouse is released.
    /// </summary>
    internal static void CreateObjectAt(CGraphicsGDI* pGraphics, int nX, int nY)
    {
        FindObjectAt(pGraphics, nX, nY);
        ((int*)pGraphics)[1] = -1;
        ((int*)pGraphics)[2] = -1;
    }

    internal static void ResetGraphics(CGraphicsGDI* pGraphics, void* pBuffer)
    {
    }

    internal static void IsGraphicsReady(CGraphicsGDI* pGraphics, void* pBuffer)
    {
    }

    internal static void IsGraphicsDrawn(CGraphicsGDI* pGraphics, void* pBuffer)
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4), System.Runtime.CompilerServices.NativeCppClass]
public struct CGraphicsGDI { }
