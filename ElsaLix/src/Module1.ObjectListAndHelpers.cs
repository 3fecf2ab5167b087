/*
 * Keeps a semaphore-guarded list of 10-byte object records, plus helpers for time, strings, paths,
 * bits and screenshot calls. Each object-list operation first waits on the semaphore at offset 56.
 * It then changes the count byte at offset 4 and the node list at offset 8 together, calls
 * MarkObjectListChanged on the list it wrote, and releases the semaphore. The node list is
 * circular, with a sentinel head stored at offset 20. Walking forward follows the link at offset 0
 * and walking back follows the link at offset 4. The time setters write one form of a time and
 * derive the other forms from it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClientInterface;


internal partial class Module1
{
	/// <summary>
	/// Despite the name, this only forwards to ResizeRgb24 with a 480x360 source and a 640x240
	/// target; whatever cropping or scaling happens is decided there.
	/// </summary>
	internal static unsafe void CropRGB24_480x360to640x240(byte* pIn, byte* pOut)
	{
		Module1.ResizeRgb24(pIn, 480, 360, pOut, 640, 240);
	}

	internal static unsafe void CropRGB24_240x180to320x240(byte* pIn, byte* pOut)
	{
		Module1.ResizeRgb24(pIn, 240, 180, pOut, 320, 240);
	}

	/// <summary>
	/// Both overloads delegate to ippRgb24ToBgr24 with their arguments in the same order; the
	/// single-buffer overload also passes a trailing 0.
	/// </summary>
	internal static unsafe void ippBgr24ToRgb24(byte* pRgb, byte* pBgr, int Width, int Height)
	{
		Module1.ippRgb24ToBgr24(pRgb, pBgr, Width, Height);
	}

	internal static unsafe void ippBgr24ToRgb24(byte* pBuf, int Width, int Height)
	{
		Module1.ippRgb24ToBgr24(pBuf, Width, Height, 0);
	}

	/// <summary>
	/// Clamps in place to the range 0..*nMax. For example, -5 becomes 0, 300 with a max of 255
	/// becomes 255, and 100 is left as it is.
	/// </summary>
	internal unsafe static void ClampToRange(int* nValue, int* nMax)
	{
		if (*nValue < 0)
		{
			*nValue = 0;
		}
		else
		{
			if (*nValue > *nMax)
			{
				*nValue = *nMax;
			}
		}
	}

	/// <summary>
	/// The header keeps its count byte at offset 0 and its node list at offset 4, so only the list
	/// is constructed here. The count byte is left untouched, and b is returned so the call can be
	/// chained.
	/// </summary>
	internal unsafe static stObjectsListV001* InitObjectList(stObjectsListV001* b)
	{
		Module1.ConstructNodeList((std.NodeList*)((int)b + 4));
		return b;
	}

	internal unsafe static void DisposeObjectList(stObjectsListV001* b)
	{
		Module1.FinalizeNodeList((std.NodeList*)((int)b + 4));
	}

	/// <summary>
	/// Waits with no timeout (uint.MaxValue) on the handle at offset 56. It returns true only when
	/// the wait result is 0, meaning the object was signalled. Any other result means the caller
	/// must not touch the list or release the lock.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AcquireObjectListLock(CVstObjectList* b)
	{
		bool result;
		uint num = Module1.WaitForSingleObject(*(void**)((int)b + 56), uint.MaxValue);
		if (num == 0U)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Adds one to the semaphore count, undoing exactly one successful AcquireObjectListLock. It
	/// must be called once for each acquire that returned true.
	/// </summary>
	internal unsafe static void ReleaseObjectListLock(CVstObjectList* b)
	{
		Module1.ReleaseSemaphore(*(void**)((int)b + 56), 1, null);
	}

	internal unsafe static void ClearObjectList(CVstObjectList* b)
	{
		// If the lock cannot be taken the list is left unchanged. Otherwise the count byte and the
		// node list are emptied together, so the count always matches the number of nodes.
		if (!Module1.AcquireObjectListLock(b))
		{
			return;
		}
		*(sbyte*)((int)b + 4) = 0;
		Module1.ClearNodeList((std.NodeList*)((int)b + 8));
		Module1.MarkObjectListChanged(b);
		Module1.ReleaseObjectListLock(b);
	}

	/// <summary>
	/// Reads the count byte under the lock. A failed lock is reported as 0, the same value an empty
	/// list gives.
	/// </summary>
	internal unsafe static int GetObjectCount(CVstObjectList* b)
	{
		int result;
		int num = 0;
		if (!Module1.AcquireObjectListLock(b))
		{
			result = 0;
		}
		else
		{
			num = (int)(*(byte*)((int)b + 4));
			Module1.ReleaseObjectListLock(b);
			result = num;
		}
		return result;
	}

	/// <summary>
	/// Returns false without adding anything when the lock fails or the list already holds 255
	/// records. 255 is the most the single count byte can hold.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryAddObject(CVstObjectList* b, stObjectElement* pElement)
	{
		bool result;
		if (!Module1.AcquireObjectListLock(b))
		{
			result = false;
		}
		else
		{
			if (*(byte*)((int)b + 4) >= 255)
			{
				Module1.ReleaseObjectListLock(b);
				result = false;
			}
			else
			{
				// The node is appended first and the count byte is raised afterwards, both while
				// the lock is held. For example, a count of 3 becomes 4.
				Module1.PushBackNode((std.NodeList*)((int)b + 8), pElement);
				*(sbyte*)((int)b + 4) = (sbyte)(*(byte*)((int)b + 4) + 1);
				Module1.MarkObjectListChanged(b);
				Module1.ReleaseObjectListLock(b);
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Locks b and then pList, and releases them in the reverse order. If the second lock fails, b
	/// is released before returning, so no lock is left held.
	/// </summary>
	internal unsafe static void CopyObjectListFrom(CVstObjectList* b, CVstObjectList* pList)
	{
		if (!Module1.AcquireObjectListLock(b))
		{
			return;
		}
		if (!Module1.AcquireObjectListLock(pList))
		{
			Module1.ReleaseObjectListLock(b);
			return;
		}
		*(byte*)((int)b + 4) = *(byte*)((int)pList + 4);
		// The destination count is copied before its nodes are cleared. AssignNodeList is skipped
		// when the source is empty, because clearing alone already yields an empty list.
		Module1.ClearNodeList((std.NodeList*)((int)b + 8));
		if (*(byte*)((int)pList + 4) > 0)
		{
			Module1.AssignNodeList((std.NodeList*)((int)b + 8), (std.NodeList*)((int)pList + 8));
		}
		Module1.MarkObjectListChanged(b);
		Module1.ReleaseObjectListLock(pList);
		Module1.ReleaseObjectListLock(b);
	}

	/// <summary>
	/// Mirror of CopyObjectListFrom with the roles swapped. pList is overwritten from b, and only
	/// pList is marked as changed.
	/// </summary>
	internal unsafe static void CopyObjectListTo(CVstObjectList* b, CVstObjectList* pList)
	{
		if (!Module1.AcquireObjectListLock(b))
		{
			return;
		}
		if (!Module1.AcquireObjectListLock(pList))
		{
			Module1.ReleaseObjectListLock(b);
			return;
		}
		*(byte*)((int)pList + 4) = *(byte*)((int)b + 4);
		Module1.ClearNodeList((std.NodeList*)((int)pList + 8));
		if (*(byte*)((int)b + 4) > 0)
		{
			Module1.AssignNodeList((std.NodeList*)((int)pList + 8), (std.NodeList*)((int)b + 8));
		}
		Module1.MarkObjectListChanged(pList);
		Module1.ReleaseObjectListLock(pList);
		Module1.ReleaseObjectListLock(b);
	}

	/// <summary>
	/// Loads this list from a plain header, whose count byte sits at offset 0 and node list at
	/// offset 4. Only b is locked; the header has no lock of its own.
	/// </summary>
	internal unsafe static void CopyFromObjectListHeader(CVstObjectList* b, stObjectsListV001* pList)
	{
		if (!Module1.AcquireObjectListLock(b))
		{
			return;
		}
		*(byte*)((int)b + 4) = *(byte*)pList;
		Module1.ClearNodeList((std.NodeList*)((int)b + 8));
		if (*(byte*)pList > 0)
		{
			Module1.AssignNodeList((std.NodeList*)((int)b + 8), (std.NodeList*)((int)pList + 4));
		}
		Module1.MarkObjectListChanged(b);
		Module1.ReleaseObjectListLock(b);
	}

	/// <summary>
	/// Writes this list into a plain header. The header is not a CVstObjectList, so
	/// MarkObjectListChanged is not called on it.
	/// </summary>
	internal unsafe static void CopyToObjectListHeader(CVstObjectList* b, stObjectsListV001* pList)
	{
		if (!Module1.AcquireObjectListLock(b))
		{
			return;
		}
		*(byte*)pList = *(byte*)((int)b + 4);
		Module1.ClearNodeList((std.NodeList*)((int)pList + 4));
		if (*(byte*)((int)b + 4) > 0)
		{
			Module1.AssignNodeList((std.NodeList*)((int)pList + 4), (std.NodeList*)((int)b + 8));
		}
		Module1.ReleaseObjectListLock(b);
	}

	/// <summary>
	/// Replaces the whole contents from a packed array of 10-byte records. A count above 255 is cut
	/// to 255, so an input of 300 stores only the first 255 records.
	/// </summary>
	internal unsafe static void SetObjects(CVstObjectList* b, stObjectElement* pArray, int nObjectCount)
	{
		if (!Module1.AcquireObjectListLock(b))
		{
			return;
		}
		if (nObjectCount > 255)
		{
			nObjectCount = 255;
		}
		*(sbyte*)((int)b + 4) = (sbyte)nObjectCount;
		Module1.ClearNodeList((std.NodeList*)((int)b + 8));
		for (int i = 0; i < nObjectCount; i++)
		{
			// Records are 10 bytes apart, so record i starts at pArray + i*10; for example, record
			// 3 starts at byte 30.
			Module1.PushBackNode((std.NodeList*)((int)b + 8), (stObjectElement*)((long)pArray + (long)(i * 10)));
		}
		Module1.MarkObjectListChanged(b);
		Module1.ReleaseObjectListLock(b);
	}

	/// <summary>
	/// Same fill as SetObjects, but aimed at a plain header: there is no lock and no change mark.
	/// The caller must make sure nothing else is using the header at the same time.
	/// </summary>
	internal unsafe static void SetObjectListHeaderObjects(stObjectsListV001* pList, stObjectElement* pArray, int nArrayObjCount)
	{
		if (nArrayObjCount > 255)
		{
			nArrayObjCount = 255;
		}
		*(sbyte*)pList = (sbyte)nArrayObjCount;
		Module1.ClearNodeList((std.NodeList*)((int)pList + 4));
		for (int i = 0; i < nArrayObjCount; i++)
		{
			Module1.PushBackNode((std.NodeList*)((int)pList + 4), (stObjectElement*)((long)pArray + (long)(i * 10)));
		}
	}

	/// <summary>
	/// Types 0, 1, 2, 5, 6, 7 and 8 are rejected. Type 3, type 4 and every other value, 9 through
	/// 255, are allowed. The list b is not consulted.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsObjectTypeAllowed(CVstObjectList* b, byte nObjType)
	{
		bool result = true;
		switch (nObjType)
		{
			case 0:
			case 1:
			case 2:
			case 5:
			case 6:
			case 7:
			case 8:
				result = false;
				break;
			case 3:
				return result;
			case 4:
				return result;
			default:
				return result;
		}
		return result;
	}

	/// <summary>
	/// Rescales the four shorts at offsets 2, 4, 6 and 8 of a record to a 640x480 space. Offsets 2
	/// and 6 are scaled by 640/width and offsets 4 and 8 by 480/height, using integer division that
	/// truncates.
	/// </summary>
	internal unsafe static void ScaleObjectToVga(stObjectElement* pElement, int nSrcWidth, int nSrcHeight)
	{
		// Both sizes are cut to short before dividing, and a width or height of zero makes the
		// division throw. Example: with a 320x240 source, 100 at offset 2 becomes 100*640/320 =
		// 200, and 50 at offset 4 becomes 50*480/240 = 100.
		short objectWidth = (short)nSrcWidth;
		short objectHeight = (short)nSrcHeight;
		*(short*)((int)pElement + 2) = (short)((int)(*(short*)((int)pElement + 2)) * 640 / (int)objectWidth);
		*(short*)((int)pElement + 4) = (short)((int)(*(short*)((int)pElement + 4)) * 480 / (int)objectHeight);
		*(short*)((int)pElement + 6) = (short)((int)(*(short*)((int)pElement + 6)) * 640 / (int)objectWidth);
		*(short*)((int)pElement + 8) = (short)((int)(*(short*)((int)pElement + 8)) * 480 / (int)objectHeight);
	}

	/// <summary>
	/// Begin is the node that follows the sentinel. In an empty list the sentinel links to itself,
	/// so begin and end are the same node.
	/// </summary>
	internal unsafe static std.NodeList.NodeListConstIterator* BeginConstIterator(std.NodeList* b, std.NodeList.NodeListConstIterator* d)
	{
		Module1.InitConstIteratorAt(d, *Module1.NodeLeftLink(*(std.NodeStorage._Node**)((int)b + 20)), b);
		return d;
	}

	internal unsafe static std.NodeList.NodeListConstIterator* EndConstIterator(std.NodeList* b, std.NodeList.NodeListConstIterator* d)
	{
		Module1.InitConstIteratorAt(d, *(std.NodeStorage._Node**)((int)b + 20), b);
		return d;
	}

	/// <summary>
	/// Empties the list in place but keeps the sentinel.
	/// </summary>
	internal unsafe static void ClearNodeList(std.NodeList* b)
	{
		// The first node is saved before the sentinel is relinked to itself and the size at offset
		// 24 is zeroed. That way the list already reads as empty while its old nodes are being
		// freed.
		std.NodeStorage._Node* value = *Module1.NodeLeftLink(*(std.NodeStorage._Node**)((int)b + 20));
		*Module1.NodeLeftLink(*(std.NodeStorage._Node**)((int)b + 20)) = *(std.NodeStorage._Node**)((int)b + 20);
		*Module1.NodeRightLink(*(std.NodeStorage._Node**)((int)b + 20)) = *(std.NodeStorage._Node**)((int)b + 20);
		*(int*)((int)b + 24) = 0;
		// The old chain is walked through the forward links until it comes back round to the
		// sentinel, which the last node links to.
		while (value != *(std.NodeStorage._Node**)((int)b + 20))
		{
			std.NodeStorage._Node* s = *Module1.NodeLeftLink(value);
			// The next link is read before this call because the node's memory is released here.
			// DestroyNode does nothing, and FreeNode deletes the memory and ignores the count
			// argument.
			Module1.DestroyNode((std.NodeDeallocator*)((int)b + 8), value);
			Module1.FreeNode((std.NodeDeallocator*)((int)b + 8), value, 1U);
			value = s;
		}
	}

	internal unsafe static std.NodeList.NodeListConstIterator* ResetConstIterator(std.NodeList.NodeListConstIterator* b)
	{
		Module1.ResetNodeIterator((std.NodeList.NodeListIterator*)b);
		return b;
	}

	internal unsafe static stObjectElement* DereferenceConstIterator(std.NodeList.NodeListConstIterator* b)
	{
		return Module1.DereferenceNodeIterator((std.NodeList.NodeListIterator*)b);
	}

	internal unsafe static std.NodeList.NodeListConstIterator* AdvanceConstIterator(std.NodeList.NodeListConstIterator* b)
	{
		Module1.IncrementNodeIterator((std.NodeList.NodeListIterator*)b);
		return b;
	}

	internal unsafe static void DestroyNodeContainer(std.NodeContainer* b)
	{
		Module1.DestroyNodeContainerBase((std.NodeContainerBase*)b);
	}

	internal unsafe static void DestroyNodeContainerBase(std.NodeContainerBase* b)
	{
		Module1.DestroyNodeStorage((std.NodeStorage*)b);
	}

	internal unsafe static void DestroyNodeStorage(std.NodeStorage* b)
	{
		Module1.DestroyNodeStorageBase((std.NodeStorageBase*)b);
	}

	/// <summary>
	/// The link at offset 0 is the forward link: begin, increment and clear all follow it. The link
	/// at offset 4 is the backward link, used by decrement.
	/// </summary>
	internal unsafe static std.NodeStorage._Node** NodeLeftLink(std.NodeStorage._Node* _Pnode)
	{
		return (std.NodeStorage._Node**)_Pnode;
	}

	internal unsafe static std.NodeStorage._Node** NodeRightLink(std.NodeStorage._Node* _Pnode)
	{
		return (std.NodeStorage._Node**)((int)_Pnode + 4);
	}

	internal unsafe static std.NodeList.NodeListIterator* BeginIterator(std.NodeList* b, std.NodeList.NodeListIterator* d)
	{
		Module1.InitNodeIterator(d, *Module1.NodeLeftLink(*(std.NodeStorage._Node**)((int)b + 20)), b);
		return d;
	}

	internal unsafe static std.NodeList.NodeListIterator* EndIterator(std.NodeList* b, std.NodeList.NodeListIterator* d)
	{
		Module1.InitNodeIterator(d, *(std.NodeStorage._Node**)((int)b + 20), b);
		return d;
	}

	/// <summary>
	/// Clears every node, runs the two no-op link destructors on the sentinel, frees the sentinel,
	/// and sets the head pointer to null. After this the list must be constructed again before any
	/// use.
	/// </summary>
	internal unsafe static void DestroyNodeList(std.NodeList* b)
	{
		Module1.ClearNodeList(b);
		Module1.DestroyNodeLink((std.NodeLinkAllocator*)((int)b + 12), Module1.NodeLeftLink(*(std.NodeStorage._Node**)((int)b + 20)));
		Module1.DestroyNodeLink((std.NodeLinkAllocator*)((int)b + 12), Module1.NodeRightLink(*(std.NodeStorage._Node**)((int)b + 20)));
		Module1.FreeNode((std.NodeDeallocator*)((int)b + 8), *(std.NodeStorage._Node**)((int)b + 20), 1U);
		*(int*)((int)b + 20) = 0;
	}

	internal unsafe static std.NodeAllocator2* GetAllocatorRef(std.NodeAllocator2* b)
	{
		return b;
	}

	internal unsafe static std.NodeAllocator2* AssignAllocator(std.NodeAllocator2* b, std.NodeAllocator2* d)
	{
		return b;
	}

	internal unsafe static void FreeNode(std.NodeDeallocator* b, std.NodeStorage._Node* _Ptr, uint __unnamed001)
	{
		Module1.DeleteMemory((void*)_Ptr);
	}

	internal unsafe static void DestroyNode(std.NodeDeallocator* b, std.NodeStorage._Node* _Ptr)
	{
		Module1.ReleaseNodeNoop(_Ptr);
	}

	internal unsafe static std.NodeList.NodeListConstIterator* InitConstIteratorAt(std.NodeList.NodeListConstIterator* b, std.NodeStorage._Node* _Pnode, std.NodeList* _Plist)
	{
		Module1.InitNodeIterator((std.NodeList.NodeListIterator*)b, _Pnode, _Plist);
		return b;
	}

	/// <summary>
	/// Detaches the iterator from any container and nulls its node pointer at offset 4.
	/// </summary>
	internal unsafe static std.NodeList.NodeListIterator* ResetNodeIterator(std.NodeList.NodeListIterator* b)
	{
		Module1.ResetIteratorBase((std.IteratorBaseHolder*)b);
		*(int*)((int)b + 4) = 0;
		return b;
	}

	/// <summary>
	/// Calls _invalid_parameter_noinfo when the iterator is not valid or sits on the sentinel. The
	/// end position holds no record, and a record lives 8 bytes into each node.
	/// </summary>
	internal unsafe static stObjectElement* DereferenceNodeIterator(std.NodeList.NodeListIterator* b)
	{
		if (!Module1.IteratorIsValid((std._Iterator_base_aux*)b))
		{
			Module1._invalid_parameter_noinfo();
		}
		if (*(int*)((int)b + 4) == *(int*)((int)Module1.GetIteratorContainer((std._Iterator_base_aux*)b) + 20))
		{
			Module1._invalid_parameter_noinfo();
		}
		return Module1.GetNodeValue(*(std.NodeStorage._Node**)((int)b + 4));
	}

	/// <summary>
	/// Checks the iterator the same way as dereferencing does, so stepping past end is reported. It
	/// then moves forward along the link at offset 0.
	/// </summary>
	internal unsafe static std.NodeList.NodeListIterator* IncrementNodeIterator(std.NodeList.NodeListIterator* b)
	{
		if (!Module1.IteratorIsValid((std._Iterator_base_aux*)b))
		{
			Module1._invalid_parameter_noinfo();
		}
		if (*(int*)((int)b + 4) == *(int*)((int)Module1.GetIteratorContainer((std._Iterator_base_aux*)b) + 20))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(std.NodeStorage._Node**)((int)b + 4) = *Module1.NodeLeftLink(*(std.NodeStorage._Node**)((int)b + 4));
		return b;
	}

	internal unsafe static std.IteratorBaseHolder* ResetIteratorBase(std.IteratorBaseHolder* b)
	{
		Module1.ResetIteratorBaseAux((std.IteratorBaseAdapter*)b);
		return b;
	}

	internal unsafe static std.IteratorBaseAdapter* ResetIteratorBaseAux(std.IteratorBaseAdapter* b)
	{
		Module1.ResetIterator((std._Iterator_base_aux*)b);
		return b;
	}

	internal unsafe static stObjectElement* GetNodeValue(std.NodeStorage._Node* _Pnode)
	{
		return (stObjectElement*)((int)_Pnode + 8);
	}

	internal unsafe static std.NodeStorage._Node* AllocateNodes(std.NodeDeallocator* b, uint _Count)
	{
		std.NodeStorage._Node* result = Module1.AllocateNodeMemory(_Count, null);
		return result;
	}

	internal unsafe static void CopyNodeLink(std.NodeLinkAllocator* b, std.NodeStorage._Node** _Ptr, std.NodeStorage._Node** _Val)
	{
		Module1.CopyNodeLinkValue(_Ptr, _Val);
	}

	internal unsafe static void DestroyNodeLink(std.NodeLinkAllocator* b, std.NodeStorage._Node** _Ptr)
	{
		Module1.DestroyNodeLinkNoop(_Ptr);
	}

	/// <summary>
	/// The node is stored before the null-list check, and the iterator is bound to its list only
	/// after that check.
	/// </summary>
	internal unsafe static std.NodeList.NodeListIterator* InitNodeIterator(std.NodeList.NodeListIterator* b, std.NodeStorage._Node* _Pnode, std.NodeList* _Plist)
	{
		Module1.ResetIteratorBase((std.IteratorBaseHolder*)b);
		*(std.NodeStorage._Node**)((int)b + 4) = _Pnode;
		if (_Plist == null)
		{
			Module1._invalid_parameter_noinfo();
		}
		Module1.BindIterator((std._Iterator_base_aux*)b, (std._Container_base_aux*)_Plist);
		return b;
	}

	internal unsafe static std.NodeStorage._Node* GetIteratorNode(std.NodeList.NodeListIterator* b)
	{
		return *(std.NodeStorage._Node**)((int)b + 4);
	}

	internal unsafe static uint GetMaxSize(std.NodeList* b)
	{
		uint result = Module1.GetMaxAllocationCount((std.NodeAllocator2*)((int)b + 16));
		return result;
	}

	internal unsafe static void ConstructElement(std.NodeAllocator2* b, stObjectElement* _Ptr, stObjectElement* _Val)
	{
		Module1.ConstructObjectElement(_Ptr, _Val);
	}

	/// <summary>
	/// With 10-byte records this gives 4294967295 / 10 = 429496729 elements. Since that value is
	/// positive, the first branch is the one taken.
	/// </summary>
	internal unsafe static uint GetMaxAllocationCount(std.NodeAllocator2* b)
	{
		uint result;
		uint count = 4294967295U / 10U;
		if (0U < count)
		{
			result = count;
		}
		else
		{
			result = 1U;
		}
		return result;
	}

	internal unsafe static void ReleaseNodeNoop(std.NodeStorage._Node* _Ptr)
	{
	}

	internal unsafe static std.NodeLinkAllocator* GetAllocatorAdapter(std.NodeLinkAllocator* b, std.NodeAllocator2* d)
	{
		return b;
	}

	/// <summary>
	/// Placement-constructs one 4-byte link at _Ptr. The value from _Val is written only when
	/// AllocatePlacement returns a non-null address.
	/// </summary>
	internal unsafe static void CopyNodeLinkValue(std.NodeStorage._Node** _Ptr, std.NodeStorage._Node** _Val)
	{
		std.NodeStorage._Node** result = (std.NodeStorage._Node**)Module1.AllocatePlacement(4U, (void*)_Ptr);
		if (result != null)
		{
			*result = *_Val;
		}
	}

	internal unsafe static void DestroyNodeLinkNoop(std.NodeStorage._Node** _Ptr)
	{
	}

	internal unsafe static std.NodeDeallocator* GetNodeAllocatorRef(std.NodeDeallocator* b, std.NodeAllocator2* d)
	{
		return b;
	}

	internal unsafe static std.AllocatorRef* GetJpAllocator(std.AllocatorRef* b, std.NodeAllocator2* d)
	{
		return b;
	}

	internal unsafe static std.bidirectional_iterator_tag* ReturnBidirectionalTag(std.bidirectional_iterator_tag* b, std.NodeList.NodeListIterator* d)
	{
		return b;
	}

	/// <summary>
	/// Unlike increment, this moves first and checks afterwards. Stepping back from begin lands on
	/// the sentinel and is then reported through _invalid_parameter_noinfo.
	/// </summary>
	internal unsafe static std.NodeList.NodeListIterator* DecrementNodeIterator(std.NodeList.NodeListIterator* b)
	{
		if (!Module1.IteratorIsValid((std._Iterator_base_aux*)b))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(std.NodeStorage._Node**)((int)b + 4) = *Module1.NodeRightLink(*(std.NodeStorage._Node**)((int)b + 4));
		if (*(int*)((int)b + 4) == *(int*)((int)Module1.GetIteratorContainer((std._Iterator_base_aux*)b) + 20))
		{
			Module1._invalid_parameter_noinfo();
		}
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNodeIteratorNotEqual(std.NodeList.NodeListIterator* b, std.NodeList.NodeListIterator* _Right)
	{
		return !Module1.IsNodeIteratorEqual(b, _Right);
	}

	/// <summary>
	/// Calls _invalid_parameter_noinfo when b is invalid or IteratorsEqual rejects the pair.
	/// Equality itself compares only the node pointers at offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNodeIteratorEqual(std.NodeList.NodeListIterator* b, std.NodeList.NodeListIterator* _Right)
	{
		if (!Module1.IteratorIsValid((std._Iterator_base_aux*)b) || !Module1.IteratorsEqual((std._Iterator_base_aux*)b, (std._Iterator_base_aux*)_Right))
		{
			Module1._invalid_parameter_noinfo();
		}
		int result;
		if (*(int*)((int)b + 4) == *(int*)((int)_Right + 4))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Copies the 172-byte zone block into offset 56, where the local/UTC conversions read it. It
	/// does not recompute the stored times, so a set-time call must follow for them to reflect the
	/// new zone.
	/// </summary>
	internal unsafe static void SetTimeZoneInfo(CVstTime* b, _TIME_ZONE_INFORMATION* pTimeZoneInfo)
	{
		Module1.memcpy((void*)((int)b + 56), (void*)pTimeZoneInfo, 172U);
	}

	/// <summary>
	/// The four time forms are reached through pointers: local SYSTEMTIME at 228, UTC SYSTEMTIME at
	/// 232, local FILETIME at 236, and UTC FILETIME at 240. Each setter writes one of them and
	/// derives the other three.
	/// </summary>
	internal unsafe static void SetLocalTimeFromSystemTime(CVstTime* b, _SYSTEMTIME* pTime)
	{
		// The order matters: the local copy is converted to UTC first, and both FILETIMEs are then
		// built from the two SYSTEMTIMEs.
		Module1.memcpy(*(void**)((int)b + 228), (void*)pTime, 16U);
		Module1.TzSpecificLocalTimeToSystemTime((_TIME_ZONE_INFORMATION*)((int)b + 56), pTime, *(_SYSTEMTIME**)((int)b + 232));
		Module1.SystemTimeToFileTime(*(_SYSTEMTIME**)((int)b + 232), *(_FILETIME**)((int)b + 240));
		Module1.SystemTimeToFileTime(*(_SYSTEMTIME**)((int)b + 228), *(_FILETIME**)((int)b + 236));
	}

	internal unsafe static void SetUtcTimeFromSystemTime(CVstTime* b, _SYSTEMTIME* pTime)
	{
		Module1.memcpy(*(void**)((int)b + 232), (void*)pTime, 16U);
		Module1.SystemTimeToTzSpecificLocalTime((_TIME_ZONE_INFORMATION*)((int)b + 56), pTime, *(_SYSTEMTIME**)((int)b + 228));
		Module1.SystemTimeToFileTime(*(_SYSTEMTIME**)((int)b + 232), *(_FILETIME**)((int)b + 240));
		Module1.SystemTimeToFileTime(*(_SYSTEMTIME**)((int)b + 228), *(_FILETIME**)((int)b + 236));
	}

	/// <summary>
	/// The 8-byte FILETIME is stored, then expanded to the local SYSTEMTIME. That is converted to
	/// UTC, which finally yields the UTC FILETIME.
	/// </summary>
	internal unsafe static void SetLocalTimeFromFileTime(CVstTime* b, _FILETIME* pTime)
	{
		Module1.memcpy(*(void**)((int)b + 236), (void*)pTime, 8U);
		Module1.FileTimeToSystemTime(*(_FILETIME**)((int)b + 236), *(_SYSTEMTIME**)((int)b + 228));
		Module1.TzSpecificLocalTimeToSystemTime((_TIME_ZONE_INFORMATION*)((int)b + 56), *(_SYSTEMTIME**)((int)b + 228), *(_SYSTEMTIME**)((int)b + 232));
		Module1.SystemTimeToFileTime(*(_SYSTEMTIME**)((int)b + 232), *(_FILETIME**)((int)b + 240));
	}

	internal unsafe static void SetUtcTimeFromFileTime(CVstTime* b, _FILETIME* pTime)
	{
		Module1.memcpy(*(void**)((int)b + 240), (void*)pTime, 8U);
		Module1.FileTimeToSystemTime(*(_FILETIME**)((int)b + 240), *(_SYSTEMTIME**)((int)b + 232));
		Module1.SystemTimeToTzSpecificLocalTime((_TIME_ZONE_INFORMATION*)((int)b + 56), *(_SYSTEMTIME**)((int)b + 232), *(_SYSTEMTIME**)((int)b + 228));
		Module1.SystemTimeToFileTime(*(_SYSTEMTIME**)((int)b + 228), *(_FILETIME**)((int)b + 236));
	}

	internal unsafe static void GetLocalSystemTime(CVstTime* b, _SYSTEMTIME* pTime)
	{
		Module1.memcpy((void*)pTime, *(void**)((int)b + 228), 16U);
	}

	internal unsafe static void GetLocalFileTime(CVstTime* b, _FILETIME* pTime)
	{
		Module1.memcpy((void*)pTime, *(void**)((int)b + 236), 8U);
	}

	internal unsafe static void GetUtcSystemTime(CVstTime* b, _SYSTEMTIME* pTime)
	{
		Module1.memcpy((void*)pTime, *(void**)((int)b + 232), 16U);
	}

	internal unsafe static void GetUtcFileTime(CVstTime* b, _FILETIME* pTime)
	{
		Module1.memcpy((void*)pTime, *(void**)((int)b + 240), 8U);
	}

	/// <summary>
	/// Copies the 48 bytes at offset 8 and the 172-byte zone block. The pointer slots at 228 to 240
	/// are not copied, so each object keeps its own pointers.
	/// </summary>
	internal unsafe static void CopyTimeTo(CVstTime* b, CVstTime* pVstTime)
	{
		Module1.memcpy((void*)((int)pVstTime + 8), (void*)((int)b + 8), 48U);
		Module1.memcpy((void*)((int)pVstTime + 56), (void*)((int)b + 56), 172U);
	}

	/// <summary>
	/// Compares the UTC FILETIMEs, so two times entered in different zones still compare correctly.
	/// The result is -1, 0 or 1, as CompareFileTime defines.
	/// </summary>
	internal unsafe static int CompareTimes(CVstTime* b, CVstTime* pVstTime)
	{
		return Module1.CompareFileTime(*(_FILETIME**)((int)b + 240), *(_FILETIME**)((int)pVstTime + 240));
	}

	internal unsafe static CVstTime* AssignTime(CVstTime* b, CVstTime* rTime)
	{
		Module1.memcpy((void*)((int)b + 8), (void*)((int)rTime + 8), 48U);
		Module1.memcpy((void*)((int)b + 56), (void*)((int)rTime + 56), 172U);
		return b;
	}

	internal unsafe static void OutputDebugWideString(sbyte* pString)
	{
		// With a null buffer and a length of -1, this call returns the number of UTF-16 units
		// needed, including the terminator. For example, "abc" needs 4 units, so 8 bytes are
		// allocated.
		int num = Module1.MultiByteToWideChar(0U, 0U, pString, -1, null, 0);
		int num2 = num;
		int num3;
		if ((uint)num2 <= 2147483647U)
		{
			num3 = num2 * 2;
		}
		else
		{
			num3 = -1;
		}
		char* pWideString = (char*)Module1.AllocateMemory((uint)num3);
		Module1.MultiByteToWideChar(0U, 0U, pString, -1, pWideString, num);
		Module1.OutputDebugStringW(pWideString);
		Module1.FreeMemory((void*)pWideString);
	}

	/// <summary>
	/// Narrows each UTF-16 unit to its low byte, so characters above 255 are mangled. A null source
	/// gives an empty output when pStr is non-null.
	/// </summary>
	internal unsafe static void BStrToCStr(char* pBStr, sbyte* pStr, int nMaxOutBufferSize)
	{
		if (pBStr == null)
		{
			if (pStr != null)
			{
				*pStr = 0;
			}
			return;
		}
		short num = 0;
		int num2 = 0;
		while (num2 < nMaxOutBufferSize - 1)
		{
			num = (short)(*(ushort*)((int)pBStr + num2 * 2));
			*(sbyte*)((int)pStr + num2) = (sbyte)num;
			if (num == 0)
			{
				break;
			}
			num2++;
		}
		// This is reached only when the source is cut short. With a buffer of 4, "hello" becomes
		// "hel" plus a terminator. A buffer of 0 writes nothing.
		if (num2 == nMaxOutBufferSize - 1)
		{
			*(sbyte*)((int)pStr + num2) = 0;
		}
	}

	/// <summary>
	/// Copies at most nDestBufSize-1 bytes and always ends the output with a terminator. For
	/// example, a size of 3 with "abcd" yields "ab". A size of 0 or less writes nothing.
	/// </summary>
	internal unsafe static void SafeStringCopy(sbyte* strDest, sbyte* strSource, int nDestBufSize)
	{
		bool flag = true;
		int num = 0;
		if (nDestBufSize <= 0)
		{
			return;
		}
		int num2 = nDestBufSize - 1;
		while (flag)
		{
			if (num >= num2)
			{
				flag = false;
				*(sbyte*)((int)strDest + num) = 0;
			}
			else
			{
				*(sbyte*)((int)strDest + num) = *(sbyte*)((int)strSource + num);
				if (*(sbyte*)((int)strDest + num) == 0)
				{
					flag = false;
				}
			}
			num++;
		}
	}

	/// <summary>
	/// Lowercases each byte in place with tolower, up to the length strlen found. StrToLower below
	/// does the same thing.
	/// </summary>
	internal unsafe static void StringToLower(sbyte* pStr)
	{
		uint num2;
		uint num = Module1.strlen(pStr);
		num2 = 0U;
		while ((ulong)num2 < (ulong)num)
		{
			sbyte b = (sbyte)tolower((int)(*(sbyte*)((int)pStr + (int)num2)));
			*(sbyte*)((int)pStr + (int)num2) = b;
			num2 += 1U;
		}
	}

	/// <summary>
	/// C# uses only the low 5 bits of a uint shift count. So nBitPos 32 tests bit 0, and nBitPos 35
	/// tests bit 3.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetBitByPos(uint nVal, byte nBitPos)
	{
		uint num = 1U;
		num <<= (int)nBitPos;
		int result;
		if ((nVal & num) != 0U)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Sets or clears one bit in place and leaves the other bits as they are. The shift count wraps
	/// at 32, as in GetBitByPos.
	/// </summary>
	internal unsafe static void SetBitByPos(uint* nVal, byte nBitPos, [MarshalAs(UnmanagedType.U1)] bool bBitOn)
	{
		if (bBitOn)
		{
			uint num = 1U;
			num <<= (int)nBitPos;
			*(int*)nVal |= (int)num;
		}
		else
		{
			uint num = 1U;
			num <<= (int)nBitPos;
			num = ~num;
			*(int*)nVal &= (int)num;
		}
	}

	internal unsafe static void StrToLower(sbyte* pStr)
	{
		uint num2;
		uint num = Module1.strlen(pStr);
		num2 = 0U;
		while ((ulong)num2 < (ulong)num)
		{
			*(sbyte*)((int)pStr + (int)num2) = (sbyte)tolower((int)(*(sbyte*)((int)pStr + (int)num2)));
			num2 += 1U;
		}
	}

	/// <summary>
	/// Returns true when GetSystemMetrics reports a nonzero value for metric 4096.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsRemoteSession()
	{
		int result;
		if (Module1.GetSystemMetrics(4096) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Plain memcpy, so the source and destination must not overlap.
	/// </summary>
	internal unsafe static void MMXMemoryCopy(void* dest, void* src, uint byteSize)
	{
		Module1.memcpy(dest, src, byteSize);
	}

	/// <summary>
	/// 92 is the backslash character. A separator is added only when the path is non-empty, does
	/// not already end in one, and nDim leaves more than three bytes beyond the path.
	/// </summary>
	internal unsafe static void MergePathWithFilename(sbyte* pFullPathFile, int nDim, sbyte* pPath, sbyte* pFilename)
	{
		int num = (int)Module1.strlen(pPath);
		Module1.strcpy_s(pFullPathFile, (uint)nDim, pPath);
		if (num > 0 && nDim > num + 3 && *(sbyte*)((int)pPath + (num - 1)) != 92)
		{
			*(sbyte*)((int)pFullPathFile + num) = 92;
			*(sbyte*)((int)pFullPathFile + (num + 1)) = 0;
			num++;
		}
		// The file name goes into the space that is left. For example, with nDim 260 and "logs"
		// (length 4), the text becomes "logs\" and the name is copied at offset 5 with 255 bytes
		// available.
		Module1.strcpy_s((sbyte*)((int)pFullPathFile + num), (uint)(nDim - num), pFilename);
	}

	/// <summary>
	/// Assumes a 260-byte output buffer. One leading backslash on pSubPath is dropped, so "a" plus
	/// "\b" gives "a\b" rather than "a\\b".
	/// </summary>
	internal unsafe static void MergePathWithSubPath(sbyte* pFullPathFile, sbyte* pPath, sbyte* pSubPath)
	{
		uint num = Module1.strlen(pPath);
		Module1.strcpy_s(pFullPathFile, 260U, pPath);
		if (num > 0U && *(sbyte*)((int)pPath + (int)(num - 1U)) != 92)
		{
			*(sbyte*)((int)pFullPathFile + (int)num) = 92;
			*(sbyte*)((int)pFullPathFile + (int)(num + 1U)) = 0;
			num += 1U;
		}
		if (*pSubPath == 92)
		{
			pSubPath += 1;
		}
		Module1.strcpy_s((sbyte*)((int)pFullPathFile + (int)num), 260U - num, pSubPath);
	}

	/// <summary>
	/// Appends in place to pPath, which must hold 260 bytes. It uses the same separator and
	/// leading-backslash rules as MergePathWithSubPath.
	/// </summary>
	internal unsafe static void AppendPathWithSubPath(sbyte* pPath, sbyte* pSubPath)
	{
		uint num = Module1.strlen(pPath);
		if (num > 0U && *(sbyte*)((int)pPath + (int)(num - 1U)) != 92)
		{
			*(sbyte*)((int)pPath + (int)num) = 92;
			*(sbyte*)((int)pPath + (int)(num + 1U)) = 0;
			num += 1U;
		}
		if (*pSubPath == 92)
		{
			pSubPath += 1;
		}
		Module1.strcpy_s((sbyte*)((int)pPath + (int)num), 260U - num, pSubPath);
	}

	/// <summary>
	/// Like AppendPathWithSubPath, but the file name is appended as given, without removing a
	/// leading backslash.
	/// </summary>
	internal unsafe static void AppendPathWithFilename(sbyte* pPath, sbyte* pFilename)
	{
		uint num = Module1.strlen(pPath);
		if (num > 0U && *(sbyte*)((int)pPath + (int)(num - 1U)) != 92)
		{
			*(sbyte*)((int)pPath + (int)num) = 92;
			*(sbyte*)((int)pPath + (int)(num + 1U)) = 0;
			num += 1U;
		}
		Module1.strcpy_s((sbyte*)((int)pPath + (int)num), 260U - num, pFilename);
	}

	/// <summary>
	/// Returns the last non-empty segment between backslashes, cut to nDim-1 characters. "a\bc\d"
	/// yields "d", and "a\bc\" yields "bc". A path that is only "\" gives an empty result and
	/// returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ExtractLastFolderFromPath(char* pDst, int nDim, char* pSrcPath)
	{
		if (nDim <= 0)
		{
			return false;
		}
		*(short*)pDst = 0;
		uint num3;
		uint num2 = Module1.wcslen(pSrcPath);
		int num = 0;
		num3 = 0U;
		while ((ulong)num3 < (ulong)num2)
		{
			// A backslash only resets the write position. The previous segment stays in pDst until
			// the next character overwrites slot 0 and ends the text at slot 1, which is why a
			// trailing backslash keeps the folder before it.
			if (*(ushort*)((int)pSrcPath + (int)(num3 * 2U)) == 92)
			{
				num = 0;
			}
			else
			{
				if (num < nDim - 1)
				{
					*(ushort*)((int)pDst + num * 2) = *(ushort*)((int)pSrcPath + (int)(num3 * 2U));
					num++;
					*(short*)((int)pDst + num * 2) = 0;
				}
			}
			num3 += 1U;
		}
		int result;
		if (Module1.wcslen(pDst) > 0U)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Returns true only when the attributes can be read (the value is not uint.MaxValue) and the
	/// directory bit 16 is clear, so directories report false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FileExists(char* szPath)
	{
		uint num = Module1.GetFileAttributesW(szPath);
		int result;
		if (num != uint.MaxValue && (num & 16U) == 0U)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Forwards to CreateDirectoryW, which returns nonzero on success and 0 on failure.
	/// </summary>
	internal unsafe static int CreateDirectory(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
	{
		return Module1.CreateDirectoryW(lpPathName, lpSecurityAttributes);
	}

	/// <summary>
	/// Every screenshot wrapper checks the byte at offset 4 first. When it is 0, setters do nothing
	/// and load/save return false. Otherwise the int at offset 8 is passed to the VSM call as its
	/// first argument.
	/// </summary>
	internal unsafe static void ScreenshotSetMinMaxZoomFactor(CScreenshotToolsWrapper* b, double nMinFactor, int nMaxFactor)
	{
		if (*(byte*)((int)b + 4) == 0)
		{
			return;
		}
		Module1.VSMSetMinMaxZoomFactor(*(int*)((int)b + 8), nMinFactor, nMaxFactor);
	}

	internal unsafe static void ScreenshotSetFormat(CScreenshotToolsWrapper* b, int nWidth, int nHeight, int nQuality)
	{
		if (*(byte*)((int)b + 4) == 0)
		{
			return;
		}
		Module1.VSMSetScreenshotFormat(*(int*)((int)b + 8), nWidth, nHeight, nQuality);
	}

	internal unsafe static void ScreenshotSetPreventBorder(CScreenshotToolsWrapper* b, [MarshalAs(UnmanagedType.U1)] bool bPreventBorder)
	{
		if (*(byte*)((int)b + 4) == 0)
		{
			return;
		}
		Module1.VSMPreventBorder(*(int*)((int)b + 8), bPreventBorder);
	}

	internal unsafe static void ScreenshotSetAutoCenter(CScreenshotToolsWrapper* b, [MarshalAs(UnmanagedType.U1)] bool bAutoCenter)
	{
		if (*(byte*)((int)b + 4) == 0)
		{
			return;
		}
		Module1.VSMAutoCenter(*(int*)((int)b + 8), bAutoCenter);
	}

	internal unsafe static void ScreenshotSetPreviewWithCompression(CScreenshotToolsWrapper* b, [MarshalAs(UnmanagedType.U1)] bool bEnable)
	{
		if (*(byte*)((int)b + 4) == 0)
		{
			return;
		}
		Module1.VSMPreviewWithCompression(*(int*)((int)b + 8), bEnable);
	}

	internal unsafe static void ScreenshotSetIncludeColorRects(CScreenshotToolsWrapper* b, [MarshalAs(UnmanagedType.U1)] bool bInclude)
	{
		if (*(byte*)((int)b + 4) == 0)
		{
			return;
		}
		Module1.VSMIncludeColorRects(*(int*)((int)b + 8), bInclude);
	}

	internal unsafe static void ScreenshotSetIncludeTimestamp(CScreenshotToolsWrapper* b, [MarshalAs(UnmanagedType.U1)] bool bInclude)
	{
		if (*(byte*)((int)b + 4) == 0)
		{
			return;
		}
		Module1.VSMIncludeTimestamp(*(int*)((int)b + 8), bInclude);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ScreenshotLoadFile(CScreenshotToolsWrapper* b, sbyte* pFilename)
	{
		bool result;
		if (*(byte*)((int)b + 4) == 0)
		{
			result = false;
		}
		else
		{
			result = Module1.VSMLoadFile(*(int*)((int)b + 8), pFilename);
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ScreenshotSaveFile(CScreenshotToolsWrapper* b, sbyte* pFilename)
	{
		bool result;
		if (*(byte*)((int)b + 4) == 0)
		{
			result = false;
		}
		else
		{
			result = Module1.VSMSaveFile(*(int*)((int)b + 8), pFilename);
		}
		return result;
	}
}
