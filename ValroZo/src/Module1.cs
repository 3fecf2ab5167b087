internal partial class Module1
{
    /// <summary>
    /// Stops at once when the byte at +4 is zero, leaving the client untouched. Otherwise it stores
    /// the three names, the timeout at +40 and a pulse interval of a sixth of the timeout at +16.
    /// It sets the last-pulse time at +12 one interval in the past, so the first PulseWatchdog call
    /// acts at once. It sets a retry budget at +24 and records at +20 whether VWCSRegister
    /// succeeded. Example: a timeout of 30000 gives an interval of 5000 and 60000 / 5000 = 12
    /// retries. The timeout must be at least 6 so the interval is nonzero before the division.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool InitWatchdogClient(CWatchdogClientWrapper* _this, sbyte* pApplicationName, sbyte* pModuleName, sbyte* pThreadName, uint nFailureTimeout)
    {
        // The byte at +4 gates the whole client, and PulseWatchdog checks the same byte before
        // doing anything.
        if (*(byte*)((nint)_this + 4) == 0)
        {
            return false;
        }
        // Each name goes into a 256-byte buffer, so it must fit in 255 characters plus the
        // terminator. The copies let PulseWatchdog register again later with the same names.
        strcpy_s(*(int*)((nint)_this + 28), 256u, pApplicationName);
        strcpy_s(*(int*)((nint)_this + 32), 256u, pModuleName);
        strcpy_s(*(int*)((nint)_this + 36), 256u, pThreadName);
        *(int*)((nint)_this + 40) = (int)nFailureTimeout;
        *(int*)((nint)_this + 16) = (int)(nFailureTimeout / 6u);
        // Read back as unsigned so the back-dating and the 60000 division below use the stored
        // interval, not a separate copy.
        uint pulseInterval = (uint)(*(int*)((nint)_this + 16));
        *(int*)((nint)_this + 12) = (int)(GetTickCount() - pulseInterval);
        *(int*)((nint)_this + 24) = (int)(60000u / pulseInterval);
        // The result is kept at +20 as well as returned. PulseWatchdog reads it to choose between
        // registering again and calling VWCSTrigger.
        byte registered = (byte)(VWCSRegister(*(int*)((nint)_this + 8), pApplicationName, pModuleName, pThreadName, nFailureTimeout) ? 1 : 0);
        *(byte*)((nint)_this + 20) = registered;
        return registered != 0;
    }
    /// <summary>
    /// Does nothing unless the byte at +4 is set and at least one pulse interval has passed since
    /// the time at +12. When both hold, it either spends one retry to register again or sends a
    /// trigger, then moves the time at +12 to now. Example: with an interval of 5000 and a last
    /// pulse at 100000, a call at 104999 does nothing and a call at 105000 acts.
    /// </summary>
    internal static unsafe void PulseWatchdog(CWatchdogClientWrapper* _this)
    {
        if (*(byte*)((nint)_this + 4) != 0)
        {
            // GetTickCount wraps after about 49.7 days. The unsigned subtraction on the next line
            // still gives the true elapsed time across the wrap.
            uint now = GetTickCount();
            if ((uint)((int)now - *(int*)((nint)_this + 12)) >= (uint)(*(int*)((nint)_this + 16)))
            {
                // Registering again is tried only while the registration byte at +20 is clear and
                // the byte at +21 is set. In every other case, including an unregistered client
                // whose +21 byte is zero, the else branch calls VWCSTrigger.
                if (*(byte*)((nint)_this + 20) == 0 && *(byte*)((nint)_this + 21) != 0)
                {
                    // The budget set in InitWatchdogClient caps how many registrations are tried.
                    // Once it reaches zero, no call is made, but the timestamp below still
                    // advances.
                    int retriesLeft = *(int*)((nint)_this + 24);
                    if (retriesLeft > 0)
                    {
                        *(int*)((nint)_this + 24) = retriesLeft - 1;
                        *(bool*)((nint)_this + 20) = VWCSRegister(*(int*)((nint)_this + 8), *(int*)((nint)_this + 28), *(int*)((nint)_this + 32), *(int*)((nint)_this + 36), (uint)(*(int*)((nint)_this + 40)));
                    }
                }
                else
                {
                    // The handle at +8 is the one InitWatchdogClient passed to VWCSRegister.
                    VWCSTrigger(*(int*)((nint)_this + 8));
                }
                *(int*)((nint)_this + 12) = (int)now;
            }
        }
    }
    /// <summary>
    /// The body is empty, so a call returns without touching either pointer.
    /// </summary>
    internal static unsafe void delete(void* userStruct, void* userClass)
    {
    }
    internal static void ScaleUuByTwo()
    {
        // Writes the static field ur from uu.
        ur = uu * 2f;
    }
    internal static void ScaleUvByThree()
    {
        up = uv * 3f;
    }
    internal static void ScaleUwByFive()
    {
        un = uw * 5f;
    }
    internal static void ScaleUtByThree()
    {
        uk = ut * 3f;
    }
    /// <summary>
    /// Stores atan(1.0), which is π/4, in uh after narrowing from double to float.
    /// </summary>
    internal static void StoreAtanOne()
    {
        double argument;
        float result;
        argument = 1.0;
        result = (float)System.Math.Atan(argument);
        uh = result;
    }
    /// <summary>
    /// Computes 1/tan(1.0) in double, narrows it to float and stores it in uf.
    /// </summary>
    internal static void StoreCotangentOne()
    {
        double cotangent;
        float result;
        cotangent = 1.0 / System.Math.Tan(1.0);
        result = (float)cotangent;
        uf = result;
    }
    /// <summary>
    /// Stores tan(1.0) in ud after narrowing from double to float.
    /// </summary>
    internal static void StoreTangentOne()
    {
        double argument;
        float result;
        argument = 1.0;
        result = (float)System.Math.Tan(argument);
        ud = result;
    }
    /// <summary>
    /// Reads x at +4 and y at +8, sums the squares in double and narrows the sum to float. A sum of
    /// zero or less returns 0 without calling Sqrt. Example: (3, 4) gives 25 and returns 5.
    /// </summary>
    internal static unsafe float GetLength2D(Direction2D* _this)
    {
        double y = *(float*)((nint)_this + 8);
        double x = *(float*)((nint)_this + 4);
        float squared = (float)(x * x + y * y);
        if (squared <= 0f)
        {
            return 0f;
        }
        return (float)System.Math.Sqrt(squared);
    }
    /// <summary>
    /// Writes the three indices as consecutive ints at 0, 4 and 8. It returns the same pointer so
    /// the call can be chained.
    /// </summary>
    internal static unsafe CTriangleIndex* SetTriangleIndices(CTriangleIndex* _this, int nPrevIndex, int nCurIndex, int nNextIndex)
    {
        *(int*)_this = nPrevIndex;
        *(int*)((nint)_this + 4) = nCurIndex;
        *(int*)((nint)_this + 8) = nNextIndex;
        return _this;
    }
    /// <summary>
    /// Builds a view holding the container word from offset 0 and the start offset from +24. The
    /// length at +28 is used only in the range check. The comparison is unsigned, so it fails only
    /// when start plus length wraps past 2^32. In that case _invalid_parameter_noinfo runs before
    /// the result is filled. Example: start 3 and length 5 give an end of 8 with no wrap, so the
    /// result is {container, 3}.
    /// </summary>
    internal static unsafe std.BufferSpan* MakeSubsetView(std.BufferSource* _this, std.BufferSpan* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        *(int*)result = 0;
        if (start > (uint)(*(int*)((nint)_this + 28) + (int)start))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)start;
        return result;
    }
    /// <summary>
    /// Same layout and wrap check as MakeSubsetView, but fills a ByteSlice. The result gets the
    /// start position, not the end.
    /// </summary>
    internal static unsafe std.ByteSlice* MakeBufferSlice(std.BufferHandle* _this, std.ByteSlice* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        *(int*)result = 0;
        if (start > (uint)(*(int*)((nint)_this + 28) + (int)start))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)start;
        return result;
    }
    /// <summary>
    /// Overload of MakeBufferSlice for ElementSlice, with the same check and the start written to
    /// +4. MakeSpanView is its counterpart that writes the end.
    /// </summary>
    internal static unsafe std.ElementSlice* MakeBufferSlice(std.BufferHandle* _this, std.ElementSlice* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        *(int*)result = 0;
        if (start > (uint)(*(int*)((nint)_this + 28) + (int)start))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)start;
        return result;
    }
    /// <summary>
    /// Passes the slice straight to GetIteratorNode and returns what it gives.
    /// </summary>
    internal static unsafe ObjectPoint* UnwrapIterator(std.ElementSlice* _this)
    {
        return GetIteratorNode(_this);
    }
    /// <summary>
    /// Passes the word at offset 0 to delete. The caller must not use that pointer afterwards.
    /// </summary>
    internal static unsafe void ReleaseHandle(std.HandleOwner* _this)
    {
        delete(*(int*)_this);
    }
    /// <summary>
    /// The y coordinate of an ObjectPoint lives at +8, and x lives at +4.
    /// </summary>
    internal static unsafe float GetY(ObjectPoint* _this)
    {
        return *(float*)((nint)_this + 8);
    }
    /// <summary>
    /// Accepts the value at _this when it lies in the closed band from nValue − FLOAT_EPSILON to
    /// nValue + FLOAT_EPSILON. The bounds are computed in double and narrowed to float. A NaN on
    /// either side fails both comparisons and returns false. Example: with nValue 1 and an epsilon
    /// of 0.001, anything from 0.999 to 1.001 counts as equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNearlyEqual(FloatValue* _this, float* nValue)
    {
        int isEqual;
        float lower = (float)((double)(*nValue) - (double)FLOAT_EPSILON);
        float upper = (float)((double)(*nValue) + (double)FLOAT_EPSILON);
        if (*(float*)_this >= lower && *(float*)_this <= upper)
        {
            isEqual = 1;
        }
        else
        {
            isEqual = 0;
        }
        return (byte)isEqual != 0;
    }
    /// <summary>
    /// Divides x, y and z (at +4, +8 and +12) by the length from GetLength3D. A zero-length vector
    /// returns false and is left as it was, which avoids a division by zero. Example: (0, 3, 4) has
    /// length 5 and becomes (0, 0.6, 0.8).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NormalizeVector3(Vector3* _this)
    {
        float length = GetLength3D(_this);
        if (length <= 0f)
        {
            return false;
        }
        *(float*)((nint)_this + 4) = (float)((double)(*(float*)((nint)_this + 4)) / (double)length);
        *(float*)((nint)_this + 8) = (float)((double)(*(float*)((nint)_this + 8)) / (double)length);
        *(float*)((nint)_this + 12) = (float)((double)(*(float*)((nint)_this + 12)) / (double)length);
        return true;
    }
    /// <summary>
    /// Counts 4-byte slots between _First and _Last and copies them to _Dest with memmove_s, so the
    /// ranges may overlap. It returns the slot after the last one written. An empty range copies
    /// nothing and returns _Dest. Example: 12 bytes between the ends gives 3 slots, and the result
    /// is _Dest + 12 bytes.
    /// </summary>
    internal static unsafe PointerBlock** CopyPointerRange(PointerBlock** _First, PointerBlock** _Last, PointerBlock** _Dest, std.AllocatorTag* _Al)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int size = (int)count * 4;
        nint end = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }
        return (PointerBlock**)end;
    }
    /// <summary>
    /// Treats the handle as a DirectionVector and hands it to ClearDirections.
    /// </summary>
    internal static unsafe void ResetState(std.ResetHandle* _this)
    {
        ClearDirections((std.DirectionVector*)_this);
    }
    /// <summary>
    /// Both handles must name the same nonzero container, checked through the word at offset 0.
    /// Otherwise _invalid_parameter_noinfo runs. The return value is true when the positions at +4
    /// differ, so it reports inequality.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreEntriesEqual(std.EntryHandle* _this, std.EntryHandle* _Right)
    {
        uint container = (uint)(*(int*)_this);
        if (container == 0u || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)_this + 4) != *(int*)((nint)_Right + 4);
    }
    /// <summary>
    /// Like ReleaseHandle, frees the pointer held in the first word.
    /// </summary>
    internal static unsafe void ReleaseFirstHandle(std.ListHandle* _this)
    {
        delete(*(int*)_this);
    }
    internal static unsafe void ReleaseSecondHandle(std.SetHandle* _this)
    {
        delete(*(int*)_this);
    }
    internal static unsafe void ReleaseThirdHandle(std.MapHandle* _this)
    {
        delete(*(int*)_this);
    }
    /// <summary>
    /// Works like GetLength2D with an added z at +12. Example: (1, 2, 2) gives 9 and returns 3.
    /// </summary>
    internal static unsafe float GetLength3D(Vector3* _this)
    {
        double y = *(float*)((nint)_this + 8);
        double x = *(float*)((nint)_this + 4);
        double z = *(float*)((nint)_this + 12);
        float squared = (float)(x * x + y * y + z * z);
        if (squared <= 0f)
        {
            return 0f;
        }
        return (float)System.Math.Sqrt(squared);
    }
    /// <summary>
    /// Same slot-counting copy as CopyPointerRange, for ObjectPoint pointers. It returns the end of
    /// the written range.
    /// </summary>
    internal static unsafe ObjectPoint** CopyPointerArrayRange(ObjectPoint** _First, ObjectPoint** _Last, ObjectPoint** _Dest, std.BlockAllocator* _Al)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int size = (int)count * 4;
        nint end = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }
        return (ObjectPoint**)end;
    }
    /// <summary>
    /// Unlike MakeBufferSlice, stores the end position (start + length) at +4. It keeps the same
    /// unsigned wrap check. Example: start 3 and length 5 store 8.
    /// </summary>
    internal static unsafe std.ElementSlice* MakeSpanView(std.BufferHandle* _this, std.ElementSlice* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        uint end = (uint)(*(int*)((nint)_this + 28)) + start;
        *(int*)result = 0;
        if (start > end)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)end;
        return result;
    }
    /// <summary>
    /// Same container check and same inequality result as AreEntriesEqual, for ElementSlice
    /// positions.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreSlicesEqual(std.ElementSlice* _this, std.ElementSlice* _Right)
    {
        uint container = (uint)(*(int*)_this);
        if (container == 0u || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)_this + 4) != *(int*)((nint)_Right + 4);
    }
    /// <summary>
    /// Start view over a WindowRange, built the same way as MakeSubsetView.
    /// </summary>
    internal static unsafe std.WindowView* MakeRangeView(std.WindowRange* _this, std.WindowView* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        *(int*)result = 0;
        if (start > (uint)(*(int*)((nint)_this + 28) + (int)start))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)start;
        return result;
    }
    /// <summary>
    /// Does nothing when the count at +28 is zero. Otherwise it advances the offset at +24 by one
    /// and wraps it to 0 once it reaches twice the value at +20. It then lowers the count and
    /// resets the offset to 0 when the range empties. Example: with 4 at +20 the wrap limit is 8,
    /// so offset 7 with count 2 becomes offset 0 with count 1.
    /// </summary>
    internal static unsafe void RemoveOneElement(std.WindowRange* _this)
    {
        uint count = (uint)(*(int*)((nint)_this + 28));
        if (count != 0u)
        {
            *(int*)((nint)_this + 24) = *(int*)((nint)_this + 24) + 1;
            uint offset = (uint)(*(int*)((nint)_this + 24));
            if ((uint)(*(int*)((nint)_this + 20) << 1) <= offset)
            {
                *(int*)((nint)_this + 24) = 0;
            }
            uint remaining = count - 1u;
            *(int*)((nint)_this + 28) = (int)remaining;
            if (remaining == 0u)
            {
                *(int*)((nint)_this + 24) = 0;
            }
        }
    }
    /// <summary>
    /// Copies the pointer values that _Val1 and _Val2 point to, not the addresses of those
    /// pointers.
    /// </summary>
    internal static unsafe std.NodePair* MakeNodePair(std.NodePair* _this, EdgeRecord** _Val1, TriangleRecord** _Val2)
    {
        *(int*)_this = *(int*)_Val1;
        *(int*)((nint)_this + 4) = *(int*)_Val2;
        return _this;
    }
    /// <summary>
    /// Start view for a ListRange. MakeListWindowEndView below gives the matching end.
    /// </summary>
    internal static unsafe std.ListView* MakeListWindowView(std.ListRange* _this, std.ListView* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        *(int*)result = 0;
        if (start > (uint)(*(int*)((nint)_this + 28) + (int)start))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)start;
        return result;
    }
    /// <summary>
    /// Stores start + length at +4, and fails through _invalid_parameter_noinfo if that sum wraps.
    /// </summary>
    internal static unsafe std.ListView* MakeListWindowEndView(std.ListRange* _this, std.ListView* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        uint end = (uint)(*(int*)((nint)_this + 28)) + start;
        *(int*)result = 0;
        if (start > end)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)end;
        return result;
    }
    /// <summary>
    /// Start view for a QueueRange, built the same way as MakeSubsetView.
    /// </summary>
    internal static unsafe std.QueueView* MakeQueueRangeView(std.QueueRange* _this, std.QueueView* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        *(int*)result = 0;
        if (start > (uint)(*(int*)((nint)_this + 28) + (int)start))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)start;
        return result;
    }
    /// <summary>
    /// End view for a QueueRange. Example: start 10 and length 6 store 16.
    /// </summary>
    internal static unsafe std.QueueView* MakeQueueRangeEndView(std.QueueRange* _this, std.QueueView* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        uint end = (uint)(*(int*)((nint)_this + 28)) + start;
        *(int*)result = 0;
        if (start > end)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)end;
        return result;
    }
    /// <summary>
    /// Start view for a SetRange, with the same wrap check.
    /// </summary>
    internal static unsafe std.SetView* MakeSetRangeView(std.SetRange* _this, std.SetView* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        *(int*)result = 0;
        if (start > (uint)(*(int*)((nint)_this + 28) + (int)start))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)start;
        return result;
    }
    /// <summary>
    /// End view for a SetRange, storing start + length.
    /// </summary>
    internal static unsafe std.SetView* MakeSetRangeEndView(std.SetRange* _this, std.SetView* result)
    {
        uint start = (uint)(*(int*)((nint)_this + 24));
        uint end = (uint)(*(int*)((nint)_this + 28)) + start;
        *(int*)result = 0;
        if (start > end)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)_this;
        *(int*)((nint)result + 4) = (int)end;
        return result;
    }
    /// <summary>
    /// Container check and inequality result match AreEntriesEqual.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreMapEntriesEqual(std.MapEntry* _this, std.MapEntry* _Right)
    {
        uint container = (uint)(*(int*)_this);
        if (container == 0u || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)_this + 4) != *(int*)((nint)_Right + 4);
    }
    /// <summary>
    /// Container check and inequality result match AreEntriesEqual, for SetEntry positions.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreSetEntriesEqual(std.SetEntry* _this, std.SetEntry* _Right)
    {
        uint container = (uint)(*(int*)_this);
        if (container == 0u || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)_this + 4) != *(int*)((nint)_Right + 4);
    }
    /// <summary>
    /// Reads the view as a RawNode and returns GetIteratorNode's result.
    /// </summary>
    internal static unsafe std.NodePair* ConvertToRawNode(std.WindowView* _this)
    {
        return GetIteratorNode((std.RawNode*)_this);
    }
    /// <summary>
    /// Container check and inequality result match AreEntriesEqual, for ListEntry positions.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreListEntriesEqual(std.ListEntry* _this, std.ListEntry* _Right)
    {
        uint container = (uint)(*(int*)_this);
        if (container == 0u || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)_this + 4) != *(int*)((nint)_Right + 4);
    }
    /// <summary>
    /// Frees the pointer held in the owner's first word.
    /// </summary>
    internal static unsafe void DestroyEntryList(std.ListOwner* _this)
    {
        delete(*(int*)_this);
    }
    internal static unsafe void DestroyEntrySet(std.SetOwner* _this)
    {
        delete(*(int*)_this);
    }
    internal static unsafe void DestroyEntryMap(std.MapOwner* _this)
    {
        delete(*(int*)_this);
    }
    internal static unsafe void DestroyEntryTree(std.TreeOwner* _this)
    {
        delete(*(int*)_this);
    }
    /// <summary>
    /// True when the float at +88 is nonzero. Negative zero counts as zero, and NaN counts as
    /// active. CopyShapeData copies this field.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFlaggedActive(MotionState* _this)
    {
        return *(float*)((nint)_this + 88) != 0f;
    }
    /// <summary>
    /// Computes the length inline, the same way GetLength2D does, then divides x and y by it. A
    /// zero vector returns false and stays unchanged. Example: (3, 4) becomes (0.6, 0.8).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NormalizeVector2(Direction2D* _this)
    {
        double y = *(float*)((nint)_this + 8);
        double x = *(float*)((nint)_this + 4);
        float squared = (float)(x * x + y * y);
        if (squared <= 0f)
        {
            return false;
        }
        float length = (float)System.Math.Sqrt(squared);
        if (length <= 0f)
        {
            return false;
        }
        *(float*)((nint)_this + 4) = (float)((double)(*(float*)((nint)_this + 4)) / (double)length);
        *(float*)((nint)_this + 8) = (float)((double)(*(float*)((nint)_this + 8)) / (double)length);
        return true;
    }
    /// <summary>
    /// Compares x and y exactly, with no epsilon. A NaN coordinate never matches, while +0 and −0
    /// match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ArePointsEqual(ObjectPoint* _this, ObjectPoint* oP)
    {
        return *(float*)((nint)_this + 4) == *(float*)((nint)oP + 4)
            && *(float*)((nint)_this + 8) == *(float*)((nint)oP + 8);
    }
    /// <summary>
    /// Stores the three edge pointers as 32-bit values at +96, +100 and +104, then calls axj on the
    /// triangle.
    /// </summary>
    internal static unsafe void SetTriangleEdges(TriangleRecord* _this, EdgeRecord* pE1, EdgeRecord* pE2, EdgeRecord* pE3)
    {
        *(int*)((nint)_this + 96) = (int)pE1;
        *(int*)((nint)_this + 100) = (int)pE2;
        *(int*)((nint)_this + 104) = (int)pE3;
        axj(_this);
    }
    /// <summary>
    /// Stores both endpoints with their indices and clears the two triangle slots at +16 and +20,
    /// which GetOppositeVertex reads. It sets the byte at +24 only when both indices are negative.
    /// Example: indices −1 and −2 give 1, while −1 and 0 give 0.
    /// </summary>
    internal static unsafe EdgeRecord* InitEdgeRecord(EdgeRecord* _this, ObjectPoint* pPA, int nIA, ObjectPoint* pPB, int nIB)
    {
        *(int*)_this = (int)pPA;
        *(int*)((nint)_this + 4) = nIA;
        *(int*)((nint)_this + 8) = (int)pPB;
        *(int*)((nint)_this + 12) = nIB;
        *(int*)((nint)_this + 16) = 0;
        *(int*)((nint)_this + 20) = 0;
        int isOuter;
        if (nIA < 0 && nIB < 0)
        {
            isOuter = 1;
        }
        else
        {
            isOuter = 0;
        }
        *(sbyte*)((nint)_this + 24) = (sbyte)isOuter;
        return _this;
    }
    /// <summary>
    /// Returns the triangle slot at +16, unless that slot is pT, in which case it returns the slot
    /// at +20. If pT is in neither slot, the +16 slot comes back. A slot still cleared by
    /// InitEdgeRecord returns null.
    /// </summary>
    internal static unsafe TriangleRecord* GetOppositeVertex(EdgeRecord* _this, TriangleRecord* pT)
    {
        TriangleRecord* result = (TriangleRecord*)(*(int*)((nint)_this + 16));
        if ((nint)result == (nint)pT)
        {
            result = (TriangleRecord*)(*(int*)((nint)_this + 20));
        }
        return result;
    }
    /// <summary>
    /// Evaluates the standard in-circle determinant for points a (+32), b (+44) and c (+56) against
    /// p. Each row holds a point's offset from p and its squared distance from p. The sign of the
    /// float at +64 decides which sign of the determinant means true. A zero determinant, meaning p
    /// lies on the circle, always returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPointOnSideOfEdge(TriangleContext* _this, ObjectPoint* oP)
    {
        float ax = *(float*)((nint)_this + 32);
        float ay = *(float*)((nint)_this + 36);
        float bx = *(float*)((nint)_this + 44);
        float by = *(float*)((nint)_this + 48);
        float cx = *(float*)((nint)_this + 56);
        float cy = *(float*)((nint)_this + 60);
        float px = *(float*)((nint)oP + 4);
        float py = *(float*)((nint)oP + 8);
        float adx = (float)((double)ax - (double)px);
        float ady = (float)((double)ay - (double)py);
        float bdx = (float)((double)bx - (double)px);
        float bdy = (float)((double)by - (double)py);
        float cdx = (float)((double)cx - (double)px);
        float cdy = (float)((double)cy - (double)py);
        float aLift = (float)((double)adx * adx + (double)ady * ady);
        float bLift = (float)((double)bdy * bdy + (double)bdx * bdx);
        float cLift = (float)((double)cdx * cdx + (double)cdy * cdy);
        // The terms are the expansion of the 3×3 matrix along its x-offset column, using rows a, b
        // and c and columns dx, dy and squared distance. Each product is taken in double before
        // the single narrowing to float.
        float determinant = (float)(((double)cLift * (double)bdy - (double)bLift * (double)cdy) * adx
                                  - ((double)cLift * (double)ady - (double)aLift * (double)cdy) * bdx
                                  + ((double)bLift * (double)ady - (double)aLift * (double)bdy) * cdx);
        // A negative value at +64 reverses the test, so a negative determinant counts. Zero or
        // positive requires a positive determinant.
        if (*(float*)((nint)_this + 64) < 0f)
        {
            return determinant < 0f;
        }
        return determinant > 0f;
    }
    /// <summary>
    /// Same overlapping slot copy as CopyPointerRange, for CTriangleIndex pointers.
    /// </summary>
    internal static unsafe CTriangleIndex** CopyTriangleIndexRange(CTriangleIndex** _First, CTriangleIndex** _Last, CTriangleIndex** _Dest, std.TriangleIndexAllocator* _Al)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int size = (int)count * 4;
        nint end = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }
        return (CTriangleIndex**)end;
    }
    /// <summary>
    /// Copies MotionState pointers 4 bytes each and returns the end of the destination range.
    /// </summary>
    internal static unsafe MotionState** CopyShapeRange(MotionState** _First, MotionState** _Last, MotionState** _Dest, std.ShapeAllocator* _Al)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int size = (int)count * 4;
        nint end = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }
        return (MotionState**)end;
    }
    /// <summary>
    /// Copies NodePair pointers with the same slot arithmetic.
    /// </summary>
    internal static unsafe std.NodePair** CopyNodePairRange(std.NodePair** _First, std.NodePair** _Last, std.NodePair** _Dest, std.PairAllocator* _Al)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int size = (int)count * 4;
        nint end = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }
        return (std.NodePair**)end;
    }
    /// <summary>
    /// Copies pointer-to-pointer slots, still 4 bytes each.
    /// </summary>
    internal static unsafe ObjectPoint*** CopyPathRange(ObjectPoint*** _First, ObjectPoint*** _Last, ObjectPoint*** _Dest, std.PathAllocator* _Al)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int size = (int)count * 4;
        nint end = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }
        return (ObjectPoint***)end;
    }
    /// <summary>
    /// Copies EdgeRecord pointer-to-pointer slots the same way.
    /// </summary>
    internal static unsafe EdgeRecord*** CopyEdgeRange(EdgeRecord*** _First, EdgeRecord*** _Last, EdgeRecord*** _Dest, std.EdgeAllocator* _Al)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int size = (int)count * 4;
        nint end = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }
        return (EdgeRecord***)end;
    }
    /// <summary>
    /// Copies TriangleRecord pointer-to-pointer slots the same way.
    /// </summary>
    internal static unsafe TriangleRecord*** CopyTriangleRange(TriangleRecord*** _First, TriangleRecord*** _Last, TriangleRecord*** _Dest, std.VertexAllocator* _Al)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int size = (int)count * 4;
        nint end = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }
        return (TriangleRecord***)end;
    }
    /// <summary>
    /// Copies floats at +4 and +8 inside each of the seven 12-byte groups that start at 4, 16, …,
    /// 76, plus the floats at +88 and +92. The word at offset 0 and the first word of each group
    /// are left as they were in _this.
    /// </summary>
    internal static unsafe MotionState* CopyShapeData(MotionState* _this, MotionState* oT)
    {
        *(float*)((nint)_this + 4 + 4) = *(float*)((nint)oT + 4 + 4);
        *(float*)((nint)_this + 4 + 8) = *(float*)((nint)oT + 4 + 8);
        *(float*)((nint)_this + 16 + 4) = *(float*)((nint)oT + 16 + 4);
        *(float*)((nint)_this + 16 + 8) = *(float*)((nint)oT + 16 + 8);
        *(float*)((nint)_this + 28 + 4) = *(float*)((nint)oT + 28 + 4);
        *(float*)((nint)_this + 28 + 8) = *(float*)((nint)oT + 28 + 8);
        *(float*)((nint)_this + 40 + 4) = *(float*)((nint)oT + 40 + 4);
        *(float*)((nint)_this + 40 + 8) = *(float*)((nint)oT + 40 + 8);
        *(float*)((nint)_this + 52 + 4) = *(float*)((nint)oT + 52 + 4);
        *(float*)((nint)_this + 52 + 8) = *(float*)((nint)oT + 52 + 8);
        *(float*)((nint)_this + 64 + 4) = *(float*)((nint)oT + 64 + 4);
        *(float*)((nint)_this + 64 + 8) = *(float*)((nint)oT + 64 + 8);
        *(float*)((nint)_this + 76 + 4) = *(float*)((nint)oT + 76 + 4);
        *(float*)((nint)_this + 76 + 8) = *(float*)((nint)oT + 76 + 8);
        *(float*)((nint)_this + 88) = *(float*)((nint)oT + 88);
        *(float*)((nint)_this + 92) = *(float*)((nint)oT + 92);
        return _this;
    }
    /// <summary>
    /// Calls axq to fill the used counts, clears all three flags, then checks PTZ, fixed and record
    /// limits in that order. The first failure sets its flag and returns false, so at most one flag
    /// is set. Unused PTZ capacity adds to the fixed limit, and unused PTZ and fixed capacity add
    /// to the record limit.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ValidateConfigLimits(CConfigServerValidator* _this, CConfigServerSystem* pConfig, bool* bTooManyPtz, bool* bTooManyFixed, bool* bTooManyRecord)
    {
        axq(_this, pConfig);
        *(sbyte*)bTooManyPtz = 0;
        *(sbyte*)bTooManyFixed = 0;
        *(sbyte*)bTooManyRecord = 0;
        int ptzUsed = *(int*)((nint)_this + 16);
        int ptzLimit = *(int*)((nint)_this + 4);
        if (ptzUsed > ptzLimit)
        {
            *(sbyte*)bTooManyPtz = 1;
            return false;
        }
        int fixedLimit = *(int*)((nint)_this + 8);
        int fixedUsed = *(int*)((nint)_this + 20);
        // Example: a PTZ limit of 4 with 2 used and a fixed limit of 8 allows up to 10 fixed.
        if (fixedUsed > fixedLimit - ptzUsed + ptzLimit)
        {
            *(sbyte*)bTooManyFixed = 1;
            return false;
        }
        // Example: continuing with 9 fixed used and a record limit of 16, up to 16 + (8 − 9) + (4
        // − 2) = 17 records pass.
        if (*(int*)((nint)_this + 24) > *(int*)((nint)_this + 12) - fixedUsed - ptzUsed + fixedLimit + ptzLimit)
        {
            *(sbyte*)bTooManyRecord = 1;
            return false;
        }
        return true;
    }
    /// <summary>
    /// Holds the semaphore at +108 for the whole pass and skips the frame entirely if the wait does
    /// not succeed within 10 seconds. Each window entry is read into the scratch area starting at
    /// +60 and drawn into a 640×480 target. The recorder gets the original frame once after all
    /// windows.
    /// </summary>
    internal static unsafe void ProcessDisplayFrame(CDisplayWindowList* _this, byte* pFrame, int width, int height, int nFrameFormat)
    {
        if (WaitForSingleObject(*(int*)((nint)_this + 108), 10000u) == 0u)
        {
            int windowCount = *(int*)((nint)_this + 40);
            bool downsampled = false;
            uint now = GetTickCount();
            for (int index = 0; index < windowCount; index++)
            {
                // Overwrites the fields from +60 up to +91 for this index. Every read below refers
                // to the current entry.
                ConfigCore.bGetEntryAt((CLinkedList*)((nint)_this + 4), index, (void*)((nint)_this + 60));
                bool isVisible = *(byte*)((nint)_this + 81) != 0;
                if (!isVisible)
                {
                    // A hidden window is skipped unless at least 1500 ms have passed since the
                    // time at +84. In that case the time is stamped, UpdateEntryAt is called and the window
                    // is drawn this round. Unsigned subtraction handles tick wraparound.
                    if ((uint)((int)now - *(int*)((nint)_this + 84)) < 1500u)
                    {
                        continue;
                    }
                    *(int*)((nint)_this + 84) = (int)now;
                    ConfigCore.UpdateEntryAt((CLinkedList*)((nint)_this + 4), index, (void*)((nint)_this + 60));
                }
                byte* source;
                int sourceHeight;
                // Uses the half-height buffer only for frames larger than 480×360 when the current
                // window is narrower than 500 or shorter than 400. Those sizes are the differences
                // +72 − +64 and +76 − +68. Example: a 704×576 frame shown in a window 352 wide
                // takes this path.
                if (width > 480 && height > 360
                        && (*(int*)((nint)_this + 72) - *(int*)((nint)_this + 64) < 500
                            || *(int*)((nint)_this + 76) - *(int*)((nint)_this + 68) < 400))
                {
                    // Downsampling runs at most once per call, and every later small window reuses
                    // the buffer at +100.
                    if (!downsampled)
                    {
                        DownsampleFrameToBuffer(_this, pFrame, width, height, nFrameFormat);
                        downsampled = true;
                    }
                    source = (byte*)(*(int*)((nint)_this + 100));
                    sourceHeight = height / 2;
                }
                else
                {
                    source = pFrame;
                    sourceHeight = height;
                }
                // Windows whose first entry word is zero, or whose display pointer at +88 is null,
                // are skipped but still count in the loop.
                if (*(int*)((nint)_this + 60) != 0)
                {
                    uint display = (uint)(*(int*)((nint)_this + 88));
                    if (display != 0u)
                    {
                        // Only formats 1, 2, 3 and 7 are drawn. Any other value draws nothing,
                        // with no error.
                        switch (nFrameFormat - 1)
                        {
                            case 0:
                                DrawRgb16Frame((CVideoDisplaySystem*)display, source, width, sourceHeight, 0, 0, 640, 480);
                                break;
                            case 1:
                                DrawRgb24Frame((CVideoDisplaySystem*)display, source, width, sourceHeight, 0, 0, 640, 480);
                                break;
                            case 2:
                                DrawRgb32Frame((CVideoDisplaySystem*)display, source, width, sourceHeight, 0, 0, 640, 480);
                                break;
                            case 6:
                                DrawYv12Frame((CVideoDisplaySystem*)display, source, width, sourceHeight, 0, 0, 640, 480);
                                break;
                        }
                    }
                }
            }
            uint recorder = (uint)(*(int*)((nint)_this + 92));
            if (recorder != 0u)
            {
                // Gets pFrame rather than the downsampled buffer, whichever path the windows took.
                SendFrameToRecorder(_this, (sbyte*)pFrame, (uint)width, (uint)height, 0u, 0u, 640u, 480u, recorder);
            }
            // Released only when the wait succeeded, so every acquire is paired with exactly one
            // release.
            ReleaseSemaphore(*(int*)((nint)_this + 108), 1, 0);
        }
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DownsampleFrameToBuffer(CDisplayWindowList* _this, byte* pFrame, int width, int height, int nFrameFormat)
    {
        // Buffer bytes are width × height × 2. Example: 704×576 needs 811008.
        int size = width * height << 1;
        // Reallocates only when the needed size differs from the size recorded at +104, so frames
        // of the same size reuse the buffer.
        if (size != *(int*)((nint)_this + 104))
        {
            uint oldBuffer = (uint)(*(int*)((nint)_this + 100));
            if (oldBuffer != 0u)
            {
                // The old buffer is freed and the pointer cleared before the new allocation, so
                // +100 never holds a freed block.
                FreeBlock((void*)oldBuffer);
            }
            *(int*)((nint)_this + 100) = 0;
            *(int*)((nint)_this + 104) = size;
            *(int*)((nint)_this + 100) = (int)AllocateBuffer((uint)size);
        }
        // Format values match ProcessDisplayFrame's switch. Other values leave the buffer contents
        // as they were, and the method still returns true.
        switch (nFrameFormat - 1)
        {
            case 0:
                Rgb16Downsample12(pFrame, *(int*)((nint)_this + 100), width, height);
                break;
            case 1:
                Rgb24Downsample12(pFrame, *(int*)((nint)_this + 100), width, height);
                break;
            case 2:
                Rgb32Downsample12(pFrame, *(int*)((nint)_this + 100), width, height);
                break;
            case 6:
                Downsample12(pFrame, *(int*)((nint)_this + 100), width, height, true);
                break;
        }
        return true;
    }
    /// <summary>
    /// Uses the same semaphore and entry loop as ProcessDisplayFrame but ignores visibility.
    /// VVDSFillWithBlack is called with the handle at +8 of each display whose byte at +4 is set.
    /// </summary>
    internal static unsafe void FillDisplaysWithBlack(CDisplayWindowList* _this)
    {
        if (WaitForSingleObject(*(int*)((nint)_this + 108), 10000u) == 0u)
        {
            int windowCount = *(int*)((nint)_this + 40);
            for (int index = 0; index < windowCount; index++)
            {
                ConfigCore.bGetEntryAt((CLinkedList*)((nint)_this + 4), index, (void*)((nint)_this + 60));
                if (*(int*)((nint)_this + 60) != 0)
                {
                    uint displayAddress = (uint)(*(int*)((nint)_this + 88));
                    if (displayAddress != 0u)
                    {
                        CVideoDisplaySystem* display = (CVideoDisplaySystem*)displayAddress;
                        if (*(byte*)((nint)display + 4) != 0)
                        {
                            VVDSFillWithBlack(*(int*)((nint)display + 8));
                        }
                    }
                }
            }
            ReleaseSemaphore(*(int*)((nint)_this + 108), 1, 0);
        }
    }
    /// <summary>
    /// Frees the pointer held in the first word.
    /// </summary>
    internal static unsafe void ReleaseSharedBlock(std.SharedBlock* _this)
    {
        delete(*(int*)_this);
    }
    /// <summary>
    /// Allocates 4 bytes, stores _this in them as a back-pointer, then stores the block in _this's
    /// first word. A null allocation stores null. The finally block runs the two-argument delete
    /// overload only if building the block throws before the flag is set.
    /// </summary>
    internal static unsafe std.SharedBlock* AllocateAuxContainer(std.SharedBlock* _this, std.NativeRangeHandleF* _Al)
    {
        void* block = @new(4u);
        std._Aux_cont* container;
        std._Aux_cont* pending = (std._Aux_cont*)block;
        bool constructed = false;
        try
        {
            if (block != null)
            {
                *(int*)block = (int)_this;
                container = (std._Aux_cont*)block;
            }
            else
            {
                container = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)pending, block);
            }
        }
        *(int*)_this = (int)container;
        return _this;
    }
    /// <summary>
    /// Frees the node passed in _Ptr.
    /// </summary>
    internal static unsafe void ReleaseListNode(std.ListNodeOwner* _this, std.NodeList._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
}
