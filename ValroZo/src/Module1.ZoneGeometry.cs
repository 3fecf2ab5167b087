/*
 * Low-level helpers for zone detection and drawing work directly on native object memory at fixed
 * byte offsets, with 4-byte pointers. Container helpers move pointer arrays, step ring-buffer
 * cursors, build iterator pairs and free owned storage. Geometry code sets camera tangents,
 * segment endpoints and facing tests, and combines them to turn an object's position and heading
 * into a transition result. Zone-level code redraws and applies a mask to a pixel buffer and
 * orders zones. Several groups of static initialisers derive constants from other statics, so
 * their sources must already be set when they run.
 */
using System;
using Microsoft.VisualC;
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    internal unsafe static CZoneBase*** MoveZonePointers(CZoneBase*** _First, CZoneBase*** _Last, CZoneBase*** _Dest, std.hw* _Al)
    {
        // The byte distance is shifted right by 2 to get a count of 4-byte pointers; for example,
        // First=0x100 and Last=0x10C give count 3, byteCount 12, and a return of Dest+12.
        uint count = (uint)((nint)_Last - (nint)_First >> 2);  // element count
        int byteCount = (int)count * 4;                         // byte size
        nint end = byteCount + (nint)_Dest;
        if (count > 0u)
        {
            // memmove_s tolerates overlapping source and destination. An empty range skips the
            // copy and returns _Dest unchanged.
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return (CZoneBase***)end;
    }

    /// <summary>
    /// Same routine as MoveZonePointers, for graphic-object pointer arrays.
    /// </summary>
    internal unsafe static CGraphicObject*** MoveObjectPointers(CGraphicObject*** _First, CGraphicObject*** _Last, CGraphicObject*** _Dest, std.hx* _Al)
    {
        uint count = (uint)((nint)_Last - (nint)_First >> 2);  // element count
        int byteCount = (int)count * 4;                         // byte size
        nint end = byteCount + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return (CGraphicObject***)end;
    }

    /// <summary>
    /// The third argument is ignored; the node is freed without looking at the container.
    /// </summary>
    internal unsafe static void DeallocateNode(std.hv* b, std.hu._Node* _Ptr, uint unused)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Advances a ring-buffer read offset and consumes one element. The offset at +24 wraps to 0
    /// once it reaches four times the map size at +20. For example, size 2 gives a limit of 8, so
    /// offset 7 becomes 8 and then wraps to 0. Draining the last element also resets the offset, so
    /// an empty queue always restarts at 0. When the count is already zero, nothing changes.
    /// </summary>
    internal unsafe static void StepCursor(std.de* b)
    {
        uint iCountOld = (uint)*(int*)((nint)b + 28);
        if (iCountOld != 0)
        {
            *(int*)((nint)b + 24) += 1;
            uint uiOffset = (uint)*(int*)((nint)b + 24);
            if ((uint)(*(int*)((nint)b + 20) << 2) <= uiOffset)
            {
                *(int*)((nint)b + 24) = 0;
            }
            uint iCountNew = iCountOld - 1;
            *(int*)((nint)b + 28) = (int)iCountNew;
            if (iCountNew == 0)
            {
                *(int*)((nint)b + 24) = 0;
            }
        }
    }

    /// <summary>
    /// Same cursor logic as StepCursor, applied to a different container layout.
    /// </summary>
    internal unsafe static void StepQueueCursor(std.bm* b)
    {
        uint iCountOld = (uint)*(int*)((nint)b + 28);
        if (iCountOld != 0)
        {
            *(int*)((nint)b + 24) += 1;
            uint uiOffset = (uint)*(int*)((nint)b + 24);
            if ((uint)(*(int*)((nint)b + 20) << 2) <= uiOffset)
            {
                *(int*)((nint)b + 24) = 0;
            }
            uint iCountNew = iCountOld - 1;
            *(int*)((nint)b + 28) = (int)iCountNew;
            if (iCountNew == 0)
            {
                *(int*)((nint)b + 24) = 0;
            }
        }
    }

    internal unsafe static void ConstructElement(NativeRangeHandleH* b, hk* pE, hk* pVal)
    {
        hk* pTarget = pE;
        void* pRaw = (void*)pE;
        bool bDone = false;
        try
        {
            // A null target is treated as a completed construction, so nothing is copied and
            // nothing is freed.
            if (pE == null)
            {
                bDone = true;
            }
            else
            {
                *(int*)pE = *(int*)pVal;
                bDone = true;
            }
        }
        finally
        {
            // bDone stays false only if the copy throws, and in that case the finally block frees
            // the target memory before the exception continues.
            if (!bDone)
            {
                delete((void*)pTarget, pRaw);
            }
        }
    }

    /// <summary>
    /// Fills pK with the container's first word and its current offset, and returns pK so the call
    /// can be chained.
    /// </summary>
    internal unsafe static std.hh* InitRangeView(std.de* b, std.hh* pK)
    {
        uint uiOffset = (uint)*(int*)((nint)b + 24);
        *(int*)pK = 0;
        // Unsigned wrap check: offset+count is less than offset only if the sum overflowed. For
        // example, offset 5 and count 3 give 8, which passes.
        if (uiOffset > (uint)(*(int*)((nint)b + 28) + (int)uiOffset))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)pK = *(int*)b;
        *(int*)((nint)pK + 4) = (int)uiOffset;
        return pK;
    }

    /// <summary>
    /// Same construction as InitRangeView, for the buffer container.
    /// </summary>
    internal unsafe static std.bi* InitBufferView(std.bm* b, std.bi* pK)
    {
        uint uiOffset = (uint)*(int*)((nint)b + 24);
        *(int*)pK = 0;
        if (uiOffset > (uint)(*(int*)((nint)b + 28) + (int)uiOffset))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)pK = *(int*)b;
        *(int*)((nint)pK + 4) = (int)uiOffset;
        return pK;
    }

    /// <summary>
    /// Each of the three Release helpers frees the pointer stored in the object's first word, not
    /// the object itself.
    /// </summary>
    internal unsafe static void ReleaseHandle(std.hm* b)
    {
        delete(*(void**)b);
    }

    internal unsafe static void ReleaseNode(std.hn* b)
    {
        delete(*(void**)b);
    }

    internal unsafe static void ReleaseTable(std.ht* b)
    {
        delete(*(void**)b);
    }

    internal unsafe static std.ht* AllocateContainer(std.ht* b, NativeRangeHandleH* _Al)
    {
        // Allocates a 4-byte auxiliary block that holds a back-pointer to the owning container.
        std._Aux_cont* aux = (std._Aux_cont*)@new(4u);
        std._Aux_cont* sp = null;
        bool flag = false;
        try
        {
            if (aux != null)
            {
                *(std.ht**)aux = b;
                sp = aux;
                flag = true;
            }
            else
            {
                sp = null;
                flag = true;
            }
        }
        finally
        {
            // flag is set on both branches, so the delete runs only if an exception interrupts the
            // try block.
            if (!flag)
            {
                delete((void*)aux, aux);
            }
        }
        *(std._Aux_cont**)b = sp;
        return b;
    }

    /// <summary>
    /// Halves each field-of-view angle and stores both its tangent and the reciprocal. For a
    /// horizontal angle of π/2, tan(π/4)=1, so both stored values are 1. The six byte flags are
    /// then set to 1 at a 72-byte stride.
    /// </summary>
    internal unsafe static void SetPerspective(PerspectiveCamera* b, float* fHorizontalAngle, float* fVerticalAngle)
    {
        float fTanD = (float)Math.Tan((double)(*fHorizontalAngle * 0.5f));
        float fTanD2 = (float)Math.Tan((double)(*fVerticalAngle * 0.5f));
        *(float*)((nint)b + 296) = (float)(1d / fTanD);
        *(float*)((nint)b + 316) = (float)(1d / fTanD2);
        *(float*)((nint)b + 364) = fTanD;
        *(float*)((nint)b + 384) = fTanD2;
        *(sbyte*)((nint)b + 428) = 1;
        *(sbyte*)((nint)b + 500) = 1;
        *(sbyte*)((nint)b + 572) = 1;
        *(sbyte*)((nint)b + 644) = 1;
        *(sbyte*)((nint)b + 716) = 1;
        *(sbyte*)((nint)b + 788) = 1;
    }

    /// <summary>
    /// The byte at +29 selects the path. When it is set, the graphics object is reset with the
    /// caller's buffer and byte +28 is cleared. Otherwise the mask at +40 is redrawn if needed and
    /// then ANDed into the buffer.
    /// </summary>
    internal unsafe static void ResetZoneBuffer(CZones* b, void* pBuffer)
    {
        if (*(byte*)((nint)b + 29) != 0)
        {
            HaveZonesChanged(b);
            ResetGraphics(*(CGraphicsGDI**)((nint)b + 24), pBuffer);
            IsGraphicsReady(*(CGraphicsGDI**)((nint)b + 24), pBuffer);
            *(sbyte*)((nint)b + 28) = 0;
        }
        else
        {
            // The mask is redrawn only when the zones have changed or byte +28 requests it;
            // clearing +28 afterwards keeps later calls from redrawing again.
            if (HaveZonesChanged(b) || *(byte*)((nint)b + 28) != 0)
            {
                ResetGraphics(*(CGraphicsGDI**)((nint)b + 24), null);
                IsGraphicsDrawn(*(CGraphicsGDI**)((nint)b + 24), *(void**)((nint)b + 40));
                *(sbyte*)((nint)b + 28) = 0;
            }
            uint* pMask = *(uint**)((nint)b + 40);
            // pDst starts two words in so that the -2 and -1 indexes reach buffer words 0 and 1.
            // Each pass therefore covers six consecutive words, and 3200 passes cover 19200 words
            // of both the buffer and the mask.
            uint* pDst = (uint*)((nint)pBuffer + 8);
            uint k = 3200;
            for (uint i = k; i > 0; i--)
            {
                *(pDst - 2) &= pMask[0];
                *(pDst - 1) &= pMask[1];
                pDst[0] &= pMask[2];
                pDst[1] &= pMask[3];
                pDst[2] &= pMask[4];
                pDst[3] &= pMask[5];
                pDst += 6;
                pMask += 6;
            }
        }
    }

    internal unsafe static void RefreshSegmentCache(Segment* b, ObjectPoint* oP)
    {
        // The detection state sits 48 bytes into the segment.
        DetectionState* pU = (DetectionState*)((nint)b + 48);
        // When byte +101 is set, the edge and direction lists are emptied and the flag is cleared
        // before the new point is appended, so the next point starts a fresh set.
        if (*(byte*)((nint)pU + 101) != 0)
        {
            *(sbyte*)((nint)pU + 101) = 0;
            ClearEdges((std.EdgeVector*)((nint)pU + 36));
            ClearDirections((std.DirectionVector*)((nint)pU + 68));
        }
        AddPoint((std.PointVector*)((nint)pU + 4), oP);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsFacing(Line2* b, Direction2D* oV)
    {
        // Dot product of the line's vector at +36/+40 with the direction's components at +4/+8.
        float fDot = (float)((double)*(float*)((nint)b + 40) * (double)*(float*)((nint)oV + 8) + (double)*(float*)((nint)b + 36) * (double)*(float*)((nint)oV + 4));
        // When byte +4 is set, either orientation counts as facing. For example, a dot product of
        // -0.8 returns true here, but false on the one-way test below.
        if (*(byte*)((nint)b + 4) != 0)
        {
            return (byte)((fDot < -0.5f || fDot > 0.5f) ? 1 : 0) != 0;
        }
        return (byte)((fDot > 0.5f) ? 1 : 0) != 0;
    }

    internal unsafe static void SetSegmentEndpoints(Segment* b, ObjectPoint* oPA, ObjectPoint* oPB)
    {
        *(float*)((nint)b + 12 + 4)        = *(float*)((nint)oPA + 4);
        *(float*)((nint)b + 12 + 8)        = *(float*)((nint)oPA + 8);
        *(float*)((nint)b + 24 + 4)        = *(float*)((nint)oPB + 4);
        *(float*)((nint)b + 24 + 8)        = *(float*)((nint)oPB + 8);
        // The line is recomputed from the new endpoints, and byte +152 is set so the change can be
        // seen by later code.
        UpdateLine((Line2*)((nint)b + 4));
        *(sbyte*)((nint)b + 152)           = 1;
    }

    /// <summary>
    /// Each of these initialisers derives one static from another, so the source static must be set
    /// before it runs. Atan(1) is π/4, tan(1 radian) is about 1.557 and its reciprocal is about
    /// 0.642.
    /// </summary>
    internal unsafe static void ScaleLimitByTwo()
    {
        ahl = aho * 2.0f;
    }

    internal unsafe static void ScaleStepByThree()
    {
        ahj = ahp * 3.0f;
    }

    internal unsafe static void ScaleRangeByFive()
    {
        ahh = ahq * 5.0f;
    }

    internal unsafe static void ScaleSpanByThree()
    {
        ahe = ahn * 3.0f;
    }

    internal unsafe static void InitAtanOne()
    {
        ahb = (float)Math.Atan(1.0);
    }

    internal unsafe static void InitCotOne()
    {
        agz = (float)(1.0 / Math.Tan(1.0));
    }

    internal unsafe static void InitTanOne()
    {
        agx = (float)Math.Tan(1.0);
    }

    /// <summary>
    /// ApplyPositionXY, ApplyNodeIndex, ResetDimension and ClearDimension have empty bodies, so
    /// calls to them change nothing.
    /// </summary>
    internal unsafe static void ApplyPositionXY(CZonePtzDimension* b, int nX, int nY)
    {
    }

    internal unsafe static void ApplyNodeIndex(CZonePtzDimension* b, int nNodeIndex)
    {
    }

    internal unsafe static void ResetDimension(CZonePtzDimension* b)
    {
    }

    internal unsafe static void ClearDimension(CZonePtzDimension* b)
    {
    }

    internal unsafe static Matrix4* CopyMatrix(Matrix4* b, Matrix4* oM)
    {
        *(float*)((nint)b + 4)  = *(float*)((nint)oM + 4);
        *(float*)((nint)b + 8)  = *(float*)((nint)oM + 8);
        *(float*)((nint)b + 12) = *(float*)((nint)oM + 12);
        *(float*)((nint)b + 16) = *(float*)((nint)oM + 16);
        *(float*)((nint)b + 20) = *(float*)((nint)oM + 20);
        *(float*)((nint)b + 24) = *(float*)((nint)oM + 24);
        *(float*)((nint)b + 28) = *(float*)((nint)oM + 28);
        *(float*)((nint)b + 32) = *(float*)((nint)oM + 32);
        *(float*)((nint)b + 36) = *(float*)((nint)oM + 36);
        *(float*)((nint)b + 40) = *(float*)((nint)oM + 40);
        *(float*)((nint)b + 44) = *(float*)((nint)oM + 44);
        *(float*)((nint)b + 48) = *(float*)((nint)oM + 48);
        *(float*)((nint)b + 52) = *(float*)((nint)oM + 52);
        *(float*)((nint)b + 56) = *(float*)((nint)oM + 56);
        *(float*)((nint)b + 60) = *(float*)((nint)oM + 60);
        *(float*)((nint)b + 64) = *(float*)((nint)oM + 64);
        return b;
    }

    /// <summary>
    /// Second group of derived statics, with the same ordering requirement as the first group.
    /// </summary>
    internal unsafe static void SetScaleTwo()
    {
        aix = aja * 2.0f;
    }

    internal unsafe static void SetScaleThree()
    {
        aiv = ajb * 3.0f;
    }

    internal unsafe static void SetScaleFive()
    {
        ait = ajc * 5.0f;
    }

    internal unsafe static void SetScaleSpan()
    {
        aiq = aiz * 3.0f;
    }

    internal unsafe static void SetAtanOne()
    {
        ain = (float)Math.Atan(1.0);
    }

    internal unsafe static void SetCotOne()
    {
        ail = (float)(1.0 / Math.Tan(1.0));
    }

    internal unsafe static void SetTanOne()
    {
        aij = (float)Math.Tan(1.0);
    }

    /// <summary>
    /// SetMaskPosition and SetMaskNode forward to the MaskOptions embedded 36 bytes into the mask.
    /// </summary>
    internal unsafe static void SetMaskPosition(CZonePtzMask* b, int nX, int nY)
    {
        SetMaskOptionsPosition((MaskOptions*)((nint)b + 36), nX, nY);
    }

    internal unsafe static void SetMaskNode(CZonePtzMask* b, int nNodeIndex)
    {
        SetMaskOptionsNodeIndex((MaskOptions*)((nint)b + 36), nNodeIndex);
    }

    internal unsafe static void MarkMaskDirty(CZonePtzMask* b)
    {
        // The state byte at options+40 is set only if it was clear. Byte +41 is then set, so +41
        // records that the state actually changed.
        if (*(byte*)((nint)b + 36 + 40) == 0)
        {
            *(sbyte*)((nint)b + 36 + 40) = 1;
            *(sbyte*)((nint)b + 36 + 41) = 1;
        }
    }

    internal unsafe static void ClearMaskDirty(CZonePtzMask* b)
    {
        // Mirror of MarkMaskDirty: clearing an already-clear state leaves byte +41 untouched.
        if (*(byte*)((nint)b + 36 + 40) != 0)
        {
            *(sbyte*)((nint)b + 36 + 40) = 0;
            *(sbyte*)((nint)b + 36 + 41) = 1;
        }
    }

    /// <summary>
    /// Offset 77 is the same byte as options+41, so this sets the change marker directly.
    /// </summary>
    internal unsafe static void EnableMask(CZonePtzMask* b)
    {
        *(sbyte*)((nint)b + 77) = 1;
    }

    /// <summary>
    /// Third group of derived statics, with the same ordering requirement.
    /// </summary>
    internal unsafe static void SetMaskScaleTwo()
    {
        akd = akg * 2.0f;
    }

    internal unsafe static void SetMaskScaleThree()
    {
        akb = akh * 3.0f;
    }

    internal unsafe static void SetMaskScaleFive()
    {
        ajz = aki * 5.0f;
    }

    internal unsafe static void SetMaskScaleSpan()
    {
        ajw = akf * 3.0f;
    }

    internal unsafe static void SetMaskAtanOne()
    {
        ajt = (float)Math.Atan(1.0);
    }

    internal unsafe static void SetMaskCotOne()
    {
        ajr = (float)(1.0 / Math.Tan(1.0));
    }

    internal unsafe static void SetMaskTanOne()
    {
        ajp = (float)Math.Tan(1.0);
    }

    internal unsafe static int ComputeTransitionEvent(CZoneFixedTransition* b, VISUObjectType* eObjType, ObjectPoint* oP, Direction2D* oV, int* nEventNo)
    {
        int iTimeout = 0;
        // The object type chooses which timeout field is added and which event number is reported.
        // Types 3 to 5 leave both the timeout and *nEventNo unchanged. Type 6 sets event 21 with
        // no timeout.
        switch (*(int*)eObjType)
        {
            case 0:
            {
                iTimeout = *(int*)((nint)b + 0x1C);
                *nEventNo = 18;
            }
            break;
            case 1:
            {
                iTimeout = *(int*)((nint)b + 0x18);
                *nEventNo = 17;
            }
            break;
            case 2:
            {
                iTimeout = *(int*)((nint)b + 0x20);
                *nEventNo = 19;
            }
            break;
            case 3:
            case 4:
            case 5:
            {
            }
            break;
            case 6:
            {
                *nEventNo = 21;
            }
            break;
        }

        Segment* pU = (Segment*)((nint)b + 36);
        bool bRectangle;
        // A hit requires the point to lie inside the segment's detection state and the object to
        // be facing the segment's line.
        if (ContainsPoint((DetectionState*)((nint)pU + 48), oP) && IsFacing((Line2*)((nint)pU + 4), oV))
        {
            bRectangle = true;
        }
        else
        {
            bRectangle = false;
        }

        // A miss returns -1. A hit returns 0 when either the base value at +0x10 or the timeout is
        // zero, and otherwise their sum; for example, base 100 and timeout 5 give 105. Type 6
        // therefore yields 0 on a hit.
        if (bRectangle)
        {
            int iReturn = *(int*)((nint)b + 0x10);
            if (iReturn != 0 && iTimeout != 0)
            {
                iReturn += iTimeout;
                return iReturn;
            }
            return 0;
        }
        return -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasZoneHit(CZones* b, int nX, int nY)
    {
        return false;
    }

    /// <summary>
    /// Acts only when byte +29 is set, which is the same switch ResetZoneBuffer uses.
    /// </summary>
    internal unsafe static void EnsureObjectAt(CZones* b, int nX, int nY)
    {
        if (*(byte*)((nint)b + 29) != 0)
        {
            CGraphicObject* pCGO = GetObjectAt(*(CGraphicsGDI**)((nint)b + 24), nX, nY);
            // A new zone, of the kind stored at +36, is added only when the mode at +32 is 1,
            // nothing is under the point, and the field at +72 is zero. The second lookup's result
            // is discarded.
            if (*(int*)((nint)b + 32) == 1 && pCGO == null && *(int*)((nint)b + 72) == 0)
            {
                AddNewZone(b, *(int*)((nint)b + 36), 0);
                GetObjectAt(*(CGraphicsGDI**)((nint)b + 24), nX, nY);
            }
        }
    }

    /// <summary>
    /// Lexicographic comparison: first the field at +0x10, then +0x04, then +0x08. For example,
    /// (5,2,9) beats (5,2,3) on the last field.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsZoneGreater(CZoneBase* b, CZoneBase* oZ)
    {
        int i_b = *(int*)((nint)b + 0x10);
        int i_oZ = *(int*)((nint)oZ + 0x10);
        if (i_b == i_oZ)
        {
            int e_b = *(int*)((nint)b + 0x04);
            int e_oZ = *(int*)((nint)oZ + 0x04);
            if (e_b == e_oZ)
            {
                int lu = *(int*)((nint)b + 0x08);
                int rd = *(int*)((nint)oZ + 0x08);
                return (byte)((lu > rd) ? 1 : 0) != 0;
            }
            return (byte)((e_b > e_oZ) ? 1 : 0) != 0;
        }
        return (byte)((i_b > i_oZ) ? 1 : 0) != 0;
    }

    internal unsafe static int DecryptString(CCryptoTool* b, int nPrivateKey, int nPrimeFactor, sbyte* pInStr, sbyte* pOutStr)
    {
        *pOutStr = 0;
        sbyte* pInEnd = pInStr;
        if (*pInStr != 0)
        {
            do
            {
                pInEnd++;
            }
            while (*pInEnd != 0);
        }
        // The scratch buffer gets eight bytes per input character. An empty input gives a
        // zero-byte allocation.
        byte* p = (byte*)@new((uint)(int)((nint)pInEnd - (nint)pInStr << 3));
        // The count returned by bnj is passed to bnf as the length of the scratch data. The
        // scratch buffer is freed before the output is measured.
        int iBitLen = bnj(b, p, pInStr);
        bnf(b, nPrivateKey, nPrimeFactor, p, iBitLen, (byte*)pOutStr);
        delete((void*)p);
        sbyte* pOutEnd = pOutStr;
        if (*pOutStr != 0)
        {
            do
            {
                pOutEnd++;
            }
            while (*pOutEnd != 0);
        }
        // Returns the length of the output string, not counting its terminator.
        return (int)((nint)pOutEnd - (nint)pOutStr);
    }
}
