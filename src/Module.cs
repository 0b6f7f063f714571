internal partial class Module
{
	/// <summary>
	/// Advances the path iterator in place through StepPathIteratorForward and returns the same
	/// address, so callers can chain on the stepped iterator.
	/// </summary>
	public static unsafe boost.filesystem.Path.Iterator* IncrementIterator(boost.IteratorFacade* facade)
	{
		StepPathIteratorForward((boost.filesystem.Path.Iterator*)facade);
		return (boost.filesystem.Path.Iterator*)facade;
	}

	public static unsafe sbyte* FilesystemErrorWhat(boost.filesystem.FilesystemError* error)
	{
		// The 32-bit value at offset 76 of the error holds the detail pointer; zero means no
		// detail record is attached.
		int imp = *(int*)((byte*)error + 76);
		if (imp == 0)
		{
			// With no detail record, the message is the plain system_error text and nothing is
			// built.
			return SystemErrorWhat((boost.system.system_error*)error);
		}
		// BuildErrorMessage gets the base text plus the addresses imp, imp + 28 and imp + 56.
		// These are 28 bytes apart, the same stride used for strings throughout this class.
		return BuildErrorMessage(SystemErrorWhat((boost.system.system_error*)error), imp, imp + 28, imp + 56);
	}

	public static unsafe sbyte* BasicFilesystemErrorWhat(boost.filesystem.BasicFilesystemError* error)
	{
		return SystemErrorWhat((boost.system.system_error*)error);
	}

	/// <summary>
	/// Releases a shared pointer laid out as the object pointer at offset 0 and the counter at
	/// offset 4. A zero counter marks an empty pointer, so nothing is released.
	/// </summary>
	public static unsafe void ReleaseErrorImpPtr(boost.ErrorImpPtr* pointer)
	{
		uint counter = *(uint*)((byte*)pointer + 4);
		if (counter != 0u)
		{
			ReleaseCounter(counter);
		}
	}

	/// <summary>
	/// Same release rule as ReleaseErrorImpPtr, for the wide variant: the counter at offset 4 is
	/// released only when non-zero.
	/// </summary>
	public static unsafe void ReleaseWideErrorImpPtr(boost.WideErrorImpPtr* pointer)
	{
		uint counter = *(uint*)((byte*)pointer + 4);
		if (counter != 0u)
		{
			ReleaseCounter(counter);
		}
	}

	/// <summary>
	/// GetPathString fills the caller-provided result, and the same pointer is returned so the call
	/// can be used as an expression.
	/// </summary>
	public static unsafe std.String* CopyPathString(boost.filesystem.Path* path, std.String* result)
	{
		GetPathString(path, result);
		return result;
	}

	public static unsafe boost.filesystem.DirectoryIterator* AsDirectoryIterator(boost.DirectoryIteratorFacade* facade)
	{
		return (boost.filesystem.DirectoryIterator*)facade;
	}

	public static unsafe boost.filesystem.detail.DirItrImp* GetDirItrImp(boost.DirItrImpPtr* pointer)
	{
		// Reads the raw implementation pointer from offset 0 without touching the reference count,
		// so the caller must not free it.
		return *(boost.filesystem.detail.DirItrImp**)pointer;
	}

	public static unsafe boost.filesystem.Path.Iterator* AsPathIterator(boost.IteratorFacade* facade)
	{
		return (boost.filesystem.Path.Iterator*)facade;
	}

	public static unsafe boost.filesystem.Path.Iterator* AsPathIteratorConst(boost.IteratorFacade* facade)
	{
		return (boost.filesystem.Path.Iterator*)facade;
	}

	public static unsafe boost.filesystem.Path.Iterator* DecrementIterator(boost.IteratorFacade* facade)
	{
		// Mirrors IncrementIterator: steps the iterator back in place and returns it.
		StepPathIteratorBack((boost.filesystem.Path.Iterator*)facade);
		return (boost.filesystem.Path.Iterator*)facade;
	}

	public static unsafe std.String* ForwardString(std.String* x)
	{
		return x;
	}

	public static unsafe boost.filesystem.FilesystemError.m_imp* GetErrorImp(boost.ErrorImpPtr* pointer)
	{
		// Like GetDirItrImp, this returns the stored raw pointer with no change to the count.
		return *(boost.filesystem.FilesystemError.m_imp**)pointer;
	}

	public static unsafe void InitCodeConvert(std.CodeConvert* converter, std._Locinfo* _Lobj)
	{
	}

	/// <summary>
	/// The path's size field at offset 20 is passed to FilenamePosition as the end of the string to
	/// search.
	/// </summary>
	public static unsafe boost.filesystem.Path* RemoveFilename(boost.filesystem.Path* path)
	{
		// Everything is erased from the position FilenamePosition returns up to the end.
		// uint.MaxValue means "to the end".
		EraseString((std.String*)path, FilenamePosition((std.String*)path, *(uint*)((byte*)path + 20)), uint.MaxValue);
		return path;
	}

	public static unsafe void AppendChar(boost.filesystem.Path* path, sbyte value)
	{
		sbyte ch;
		// Backslashes are rewritten to forward slashes, so text appended through this method only
		// ever adds '/' as a separator.
		if (value == '\\')
		{
			ch = (sbyte)'/';
		}
		else
		{
			ch = value;
		}
		AppendChars((std.String*)path, 1u, ch);
	}

	public static bool IsSeparator(sbyte ch)
	{
		// Both slash forms count as separators here, even though AppendChar stores only '/'.
		return ch == '/' || ch == '\\';
	}

	public static unsafe bool IteratorsDiffer(boost.IteratorFacade* lhs, boost.IteratorFacade* rhs)
	{
		// Inequality is the negation of PathIteratorsEqual, so the two can never disagree.
		return !PathIteratorsEqual((boost.filesystem.Path.Iterator*)lhs, (boost.filesystem.Path.Iterator*)rhs, default(boost.mpl.TrueType));
	}

	public static unsafe bool IteratorsEqual(boost.IteratorFacade* lhs, boost.IteratorFacade* rhs)
	{
		return PathIteratorsEqual((boost.filesystem.Path.Iterator*)lhs, (boost.filesystem.Path.Iterator*)rhs, default(boost.mpl.TrueType));
	}

	public static unsafe boost.DirItrImpPtr* ConstructDirItrImpPtr(boost.DirItrImpPtr* pointer, boost.filesystem.detail.DirItrImp* p)
	{
		*(boost.filesystem.detail.DirItrImp**)pointer = p;
		ConstructSharedCount((boost.detail.shared_count*)((byte*)pointer + 4), p);
		return pointer;
	}

	public static unsafe bool DirectoryIteratorsEqual(boost.filesystem.DirectoryIterator* f1, boost.filesystem.DirectoryIterator* f2, boost.mpl.TrueType tag)
	{
		// Two directory iterators are equal when their first 32-bit fields match. That compares
		// the stored implementation pointers, so two end iterators with a null pointer compare
		// equal.
		return *(int*)f1 == *(int*)f2;
	}

	public static unsafe DLBaseImage** UninitializedCopyImages(std.ImageList.ConstIterator _First, std.ImageList.ConstIterator _Last, DLBaseImage** _Dest, std.ImageAllocator* _Al)
	{
		return UninitializedCopy(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	public static unsafe DLZone** CopyZonePointers(DLZone** _First, DLZone** _Last, DLZone** _Dest, std._Scalar_ptr_iterator_tag tag)
	{
		// Pointers are 4 bytes in this layout. For 3 pointers, byteCount is 12.
		uint byteCount = (uint)((_Last - _First) * 4);
		// memmove copies correctly even when source and destination overlap. The result is the
		// destination end: _Dest plus byteCount bytes, e.g. _Dest + 3 pointers for 12 bytes.
		return (DLZone**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
	}

	public static unsafe std.bidirectional_iterator_tag* IteratorCategory(std.bidirectional_iterator_tag* tag, std.StringList.ConstIterator* iterator)
	{
		return tag;
	}

	public static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(std.String** first, std.String** last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	public static unsafe void DestroyStrings(std.String* _First, std.String* _Last, std.StringAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		// Each element is a 28-byte string: the buffer or inline characters at offset 4, the size
		// at 20 and the capacity at 24.
		while (_First != _Last)
		{
			// A capacity of 16 or more means the characters live in a heap block whose pointer
			// sits at offset 4. Smaller capacities use the inline buffer, which must not be freed.
			if (*(uint*)((byte*)_First + 24) >= 16u)
			{
				delete(*(void**)((byte*)_First + 4));
			}
			*(int*)((byte*)_First + 24) = 15;
			*(int*)((byte*)_First + 20) = 0;
			*((byte*)_First + 4) = 0;
			// After the reset, each string is empty and inline (capacity 15, size 0, first byte
			// zero), so a second destroy of it frees nothing.
			_First = (std.String*)((byte*)_First + 28);
		}
	}

	public static unsafe std.String* UninitializedCopyStrings(std.String* _First, std.String* _Last, std.String* _Dest, std.StringAllocator* _Al)
	{
		return UninitializedCopy(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	public static unsafe std.String* CopyStringsBackward(std.String* _First, std.String* _Last, std.String* _Dest, std._Nonscalar_ptr_iterator_tag tag)
	{
		// Copies from the back so a destination range that overlaps the source further toward the
		// end is read before it is overwritten.
		while (_Last != _First)
		{
			// Both cursors step back one 28-byte string before each copy. For two strings, _Dest
			// ends 56 bytes below where it began.
			_Last = (std.String*)((byte*)_Last - 28);
			_Dest = (std.String*)((byte*)_Dest - 28);
			AssignString(_Dest, _Last, 0u, uint.MaxValue);
		}
		// The returned pointer is the first string written, the start of the destination range.
		return _Dest;
	}

	public static unsafe std._Scalar_ptr_iterator_tag PointerCategory(DLBaseImage** first, DLBaseImage** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	public static unsafe void DestroyImages(DLBaseImage** _First, DLBaseImage** _Last, std.ImageAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	public static unsafe std.bidirectional_iterator_tag* IteratorCategory(std.bidirectional_iterator_tag* tag, std.PointerList.Iterator* iterator)
	{
		return tag;
	}

	public static unsafe bool AllocatorsEqual(std.NodeAllocator* left, std.NodeAllocator* right)
	{
		return true;
	}

	/// <summary>
	/// Swaps only the two node pointers; the nodes themselves are not moved.
	/// </summary>
	public static unsafe void Swap(std.LinkedNodes._Node** _Left, std.LinkedNodes._Node** _Right)
	{
		std.LinkedNodes._Node* temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	public static unsafe void IncrementDirectoryIterator(boost.filesystem.DirectoryIterator* f)
	{
		StepDirectoryIterator(f);
	}

	public static unsafe std.String* DereferencePathIterator(boost.filesystem.Path.Iterator* f)
	{
		// The current path element is the string stored at offset 0 of the iterator, so
		// dereferencing is a plain cast.
		return (std.String*)f;
	}

	public static unsafe void IncrementPathIterator(boost.filesystem.Path.Iterator* f)
	{
		StepPathIteratorForward(f);
	}

	public static unsafe void Distance(std.StringList.Iterator _First, std.StringList.Iterator _Last, uint* _Off)
	{
		Distance(_First, _Last, _Off, default(std.bidirectional_iterator_tag));
	}

	public static unsafe void InsertRange(std.StringList* list, std.StringList.Iterator _Where, std.StringList.Iterator _First, std.StringList.Iterator _Last)
	{
		InsertRange(list, _Where, _First, _Last, default(std.forward_iterator_tag));
	}

	public static unsafe void DecrementPathIterator(boost.filesystem.Path.Iterator* f)
	{
		StepPathIteratorBack(f);
	}

	public static unsafe std.String* MoveString(std.String* x)
	{
		return x;
	}

	public static unsafe sbyte* DuplicateString(sbyte* _Ptr, sbyte* unused, _Cvtvec* conversion)
	{
		// The length includes the terminating zero. For "ab", 3 bytes are allocated and copied.
		uint length = strlen(_Ptr) + 1u;
		sbyte* copy = (sbyte*)Allocate(length);
		sbyte* target = copy;
		// Copies byte by byte for exactly length bytes, so the copy carries its own terminator.
		for (uint remaining = length; remaining > 0u; remaining--)
		{
			*target = *_Ptr;
			target++;
			_Ptr++;
		}
		return copy;
	}

	/// <summary>
	/// Resets only the element string at offset 0 to the empty inline state. The position fields at
	/// offsets 28 and 32 are left as they were.
	/// </summary>
	public static unsafe boost.filesystem.Path.Iterator* InitPathIterator(boost.filesystem.Path.Iterator* iterator)
	{
		*(int*)((byte*)iterator + 24) = 15;
		*(int*)((byte*)iterator + 20) = 0;
		*((byte*)iterator + 4) = 0;
		return iterator;
	}

	public static unsafe boost.filesystem.SharedState* CopySharedState(boost.filesystem.SharedState* target, boost.filesystem.SharedState* source)
	{
		*(int*)target = *(int*)source;
		int counter = *(int*)((byte*)source + 4);
		*(int*)((byte*)target + 4) = counter;
		if (counter != 0)
		{
			AddCounterReference(counter);
		}
		return target;
	}

	public static unsafe boost.ErrorImpPtr* ConstructErrorImpPtr(boost.ErrorImpPtr* target, boost.ErrorImpPtr* source)
	{
		*(int*)target = *(int*)source;
		int counter = *(int*)((byte*)source + 4);
		*(int*)((byte*)target + 4) = counter;
		if (counter != 0)
		{
			AddCounterReference(counter);
		}
		return target;
	}

	public static unsafe boost.WideErrorImpPtr* CopyWideErrorImpPtr(boost.WideErrorImpPtr* target, boost.WideErrorImpPtr* source)
	{
		*(int*)target = *(int*)source;
		int counter = *(int*)((byte*)source + 4);
		*(int*)((byte*)target + 4) = counter;
		if (counter != 0)
		{
			AddCounterReference(counter);
		}
		return target;
	}

	public static unsafe void ReleaseExtraSharedPtr(boost.ExtraSharedPtr* pointer)
	{
		// Empty extra pointers carry a zero counter, so only populated ones release a reference.
		uint counter = *(uint*)((byte*)pointer + 4);
		if (counter != 0u)
		{
			ReleaseCounter(counter);
		}
	}

	public static unsafe boost.ExtraSharedPtr* CopyExtraSharedPtr(boost.ExtraSharedPtr* target, boost.ExtraSharedPtr* source)
	{
		*(int*)target = *(int*)source;
		int counter = *(int*)((byte*)source + 4);
		*(int*)((byte*)target + 4) = counter;
		if (counter != 0)
		{
			AddCounterReference(counter);
		}
		return target;
	}

	public static unsafe std.String.Iterator* StringEnd(std.String* str, std.String.Iterator* result)
	{
		int data;
		// Picks the heap pointer when capacity is 16 or more, otherwise the inline buffer at
		// offset 4.
		if (*(uint*)((byte*)str + 24) >= 16u)
		{
			data = *(int*)((byte*)str + 4);
		}
		else
		{
			data = (int)((byte*)str + 4);
		}
		*(int*)result = *(int*)((byte*)str + 20) + data;
		return result;
	}

	public static unsafe boost.filesystem.Path* AppendPath(boost.filesystem.Path* path, boost.filesystem.Path* rhs)
	{
		int data;
		// The characters of rhs are located with the same capacity test as StringEnd, and their
		// address is handed to the AppendPath overload as a 32-bit value.
		if (*(uint*)((byte*)rhs + 24) >= 16u)
		{
			data = *(int*)((byte*)rhs + 4);
		}
		else
		{
			data = (int)((byte*)rhs + 4);
		}
		return AppendPath(path, data);
	}

	public static unsafe void ConstructString(std.StringAllocator* allocator, std.String* _Ptr, std.String* _Val)
	{
		ConstructStringAt(_Ptr, _Val);
	}

	public static unsafe void DestroyString(std.StringAllocator* allocator, std.String* _Ptr)
	{
		// Frees the heap buffer only for capacities of 16 or more, then resets the string to empty
		// inline so it stays valid.
		if (*(uint*)((byte*)_Ptr + 24) >= 16u)
		{
			delete(*(void**)((byte*)_Ptr + 4));
		}
		*(int*)((byte*)_Ptr + 24) = 15;
		*(int*)((byte*)_Ptr + 20) = 0;
		*((byte*)_Ptr + 4) = 0;
	}

	public static unsafe bool DirectoryIteratorsEqual(boost.filesystem.DirectoryIterator* iterator, boost.filesystem.DirectoryIterator* rhs)
	{
		// Same rule as the three-argument overload: the first 32-bit fields are compared.
		return *(int*)iterator == *(int*)rhs;
	}

	public static unsafe std.String* PathIteratorValue(boost.filesystem.Path.Iterator* iterator)
	{
		return (std.String*)iterator;
	}

	public static unsafe void AdvancePathIterator(boost.filesystem.Path.Iterator* iterator)
	{
		StepPathIteratorForward(iterator);
	}

	public static unsafe void RetreatPathIterator(boost.filesystem.Path.Iterator* iterator)
	{
		StepPathIteratorBack(iterator);
	}

	public static unsafe boost.ErrorImpPtr* ConstructErrorImpPtr(boost.ErrorImpPtr* pointer)
	{
		*(int*)pointer = 0;
		*(int*)((byte*)pointer + 4) = 0;
		return pointer;
	}

	public static unsafe void SwapDirItrImpPtr(boost.DirItrImpPtr* pointer, boost.DirItrImpPtr* other)
	{
		// Exchanges both halves of the two shared pointers without changing any count, so each
		// object keeps the same number of owners.
		boost.filesystem.detail.DirItrImp* imp = *(boost.filesystem.detail.DirItrImp**)pointer;
		*(boost.filesystem.detail.DirItrImp**)pointer = *(boost.filesystem.detail.DirItrImp**)other;
		*(boost.filesystem.detail.DirItrImp**)other = imp;
		boost.detail.sp_counted_base* counter = *(boost.detail.sp_counted_base**)((byte*)other + 4);
		*(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)pointer + 4);
		*(boost.detail.sp_counted_base**)((byte*)pointer + 4) = counter;
	}

	public static unsafe std.String.Iterator* StringIteratorSubtract(std.String.Iterator* iterator, int _Off)
	{
		*(int*)iterator = *(int*)iterator - _Off;
		return iterator;
	}

	public static unsafe void SwapErrorImpPtr(boost.ErrorImpPtr* pointer, boost.ErrorImpPtr* other)
	{
		// Same two-field exchange as SwapDirItrImpPtr, with no count changes.
		boost.filesystem.FilesystemError.m_imp* imp = *(boost.filesystem.FilesystemError.m_imp**)pointer;
		*(boost.filesystem.FilesystemError.m_imp**)pointer = *(boost.filesystem.FilesystemError.m_imp**)other;
		*(boost.filesystem.FilesystemError.m_imp**)other = imp;
		boost.detail.sp_counted_base* counter = *(boost.detail.sp_counted_base**)((byte*)other + 4);
		*(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)pointer + 4);
		*(boost.detail.sp_counted_base**)((byte*)pointer + 4) = counter;
	}

	public static unsafe std.String.Iterator* StringIteratorAdd(std.String.Iterator* iterator, int _Off)
	{
		*(int*)iterator = *(int*)iterator + _Off;
		return iterator;
	}

	public static unsafe bool PathIteratorsEqual(boost.filesystem.Path.Iterator* f1, boost.filesystem.Path.Iterator* f2, boost.mpl.TrueType tag)
	{
		// Equality checks only the position fields at offsets 28 and 32; the cached element string
		// at offset 0 is ignored.
		return *(int*)((byte*)f1 + 28) == *(int*)((byte*)f2 + 28)
			&& *(int*)((byte*)f1 + 32) == *(int*)((byte*)f2 + 32);
	}

	public static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* pointer, boost.filesystem.detail.DirItrImp* imp)
	{
		return pointer;
	}

	public static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(std.ImageList.ConstIterator* iterator, DLBaseImage*** dest)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	public static unsafe std.bidirectional_iterator_tag* IteratorCategory(std.bidirectional_iterator_tag* tag, std.StringList.Iterator* iterator)
	{
		return tag;
	}

	public static unsafe void ConstructStringAt(std.String* _Ptr, std.String* _Val)
	{
		// A null target is skipped, so nothing is built or copied.
		if (_Ptr == null)
		{
			return;
		}
		// The flag tells the cleanup block whether the copy finished. The cleanup step runs only
		// when AssignString throws, and the exception still propagates afterwards.
		bool constructed = false;
		try
		{
			*(int*)((byte*)_Ptr + 24) = 15;
			*(int*)((byte*)_Ptr + 20) = 0;
			*((byte*)_Ptr + 4) = 0;
			// The target is set to the empty inline state before the copy. AssignString then writes
			// into a string that is already valid.
			AssignString(_Ptr, _Val, 0u, uint.MaxValue);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	public static unsafe void DestroyStringAt(std.String* _Ptr)
	{
		// Same cleanup as DestroyString, called without an allocator argument.
		if (*(uint*)((byte*)_Ptr + 24) >= 16u)
		{
			delete(*(void**)((byte*)_Ptr + 4));
		}
		*(int*)((byte*)_Ptr + 24) = 15;
		*(int*)((byte*)_Ptr + 20) = 0;
		*((byte*)_Ptr + 4) = 0;
	}

	public static unsafe bool DirItrImpPtrEquals(boost.DirItrImpPtr* left, boost.DirItrImpPtr* right)
	{
		// Compares only the stored raw pointers; the counters are not read.
		return *(int*)left == *(int*)right;
	}

	public static unsafe void Swap(boost.filesystem.detail.DirItrImp** _Left, boost.filesystem.detail.DirItrImp** _Right)
	{
		boost.filesystem.detail.DirItrImp* temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	public static unsafe void Swap(boost.filesystem.FilesystemError.m_imp** _Left, boost.filesystem.FilesystemError.m_imp** _Right)
	{
		boost.filesystem.FilesystemError.m_imp* temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	public static unsafe void ConstructImage(std.ImageAllocator* allocator, DLBaseImage** _Ptr, DLBaseImage** _Val)
	{
		// Writes the pointer value only when a target slot is given.
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	public static unsafe void DestroyImage(std.ImageAllocator* allocator, DLBaseImage** _Ptr)
	{
	}

	public static unsafe boost.filesystem.detail.DirItrImp* DirItrImpPointer(boost.DirItrImpPtr* pointer)
	{
		return *(boost.filesystem.detail.DirItrImp**)pointer;
	}

	public static unsafe DLBaseImage** DereferenceImageIterator(std.ImageList.ConstIterator* iterator)
	{
		// The iterator holds the element address directly, so dereferencing reads it back as a
		// pointer to a pointer.
		return *(DLBaseImage***)iterator;
	}

	public static unsafe std.ImageList.ConstIterator* IncrementImageIterator(std.ImageList.ConstIterator* iterator)
	{
		*(int*)iterator = *(int*)iterator + 4;
		return iterator;
	}

	public static unsafe bool ImageIteratorsDiffer(std.ImageList.ConstIterator* iterator, std.ImageList.ConstIterator* _Right)
	{
		return *(int*)iterator != *(int*)_Right;
	}

	public static unsafe bool PathIteratorEqualTo(boost.filesystem.Path.Iterator* iterator, boost.filesystem.Path.Iterator* rhs)
	{
		// Same test as PathIteratorsEqual: only offsets 28 and 32 are compared.
		return *(int*)((byte*)iterator + 28) == *(int*)((byte*)rhs + 28)
			&& *(int*)((byte*)iterator + 32) == *(int*)((byte*)rhs + 32);
	}

	public static unsafe void DisposeDirImp(boost.detail.DirImpCounter* counter)
	{
		// The counter block keeps the owned implementation pointer at offset 12. A null pointer
		// there means nothing is destroyed.
		boost.filesystem.detail.DirItrImp* imp = *(boost.filesystem.detail.DirItrImp**)((byte*)counter + 12);
		if (imp != null)
		{
			// DestructDirItrImp runs before delete, so the object's own resources are cleaned up
			// before its storage is returned.
			DestructDirItrImp(imp);
			delete(imp);
		}
	}

	public static unsafe void* GetDirImpDeleter(boost.detail.DirImpCounter* counter, type_info* type)
	{
		return null;
	}

	public static unsafe bool ImageIteratorsEqual(std.ImageList.ConstIterator* iterator, std.ImageList.ConstIterator* _Right)
	{
		return *(int*)iterator == *(int*)_Right;
	}

	public static unsafe int StringIteratorDifference(std.String.ConstIterator* iterator, std.String.ConstIterator* _Right)
	{
		// The difference is a byte count, which equals the character count for these single-byte
		// strings.
		return *(int*)iterator - *(int*)_Right;
	}

	public static unsafe boost.ErrorImpPtr* ConstructErrorImpPtr(boost.ErrorImpPtr* pointer, boost.filesystem.FilesystemError.m_imp* p)
	{
		*(boost.filesystem.FilesystemError.m_imp**)pointer = p;
		ConstructSharedCount((boost.detail.shared_count*)((byte*)pointer + 4), p);
		return pointer;
	}

	public static unsafe void CheckedDeleteDirImp(boost.filesystem.detail.DirItrImp* x)
	{
		// A null pointer is accepted and skipped.
		if (x != null)
		{
			DestructDirItrImp(x);
			delete(x);
		}
	}

	public static unsafe void ConstructImage(DLBaseImage** _Ptr, DLBaseImage** _Val)
	{
		// Same rule as the allocator overload: a null slot is skipped.
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	public static unsafe void DestroyImage(DLBaseImage** _Ptr)
	{
	}

	public static unsafe void* DestroyDirImp(boost.filesystem.detail.DirItrImp* imp, uint flags)
	{
		DestructDirItrImp(imp);
		// Bit 0 of flags asks for the storage to be freed after DestructDirItrImp. Without it, only
		// DestructDirItrImp runs and the memory stays allocated.
		if ((flags & 1u) != 0u)
		{
			delete(imp);
		}
		return imp;
	}

	public static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* pointer, boost.filesystem.FilesystemError.m_imp* imp)
	{
		return pointer;
	}

	public static unsafe void DisposeErrorImp(boost.detail.ErrorImpCounter* counter)
	{
		// Same disposal pattern as DisposeDirImp: the owned pointer at offset 12 is destroyed and
		// freed only when non-null.
		boost.filesystem.FilesystemError.m_imp* imp = *(boost.filesystem.FilesystemError.m_imp**)((byte*)counter + 12);
		if (imp != null)
		{
			DestructErrorImp(imp);
			delete(imp);
		}
	}

	public static unsafe void* GetErrorImpDeleter(boost.detail.ErrorImpCounter* counter, type_info* type)
	{
		return null;
	}

	public static unsafe void CheckedDeleteErrorImp(boost.filesystem.FilesystemError.m_imp* x)
	{
		if (x != null)
		{
			DestructErrorImp(x);
			delete(x);
		}
	}

	public static unsafe void* DestroyErrorImp(boost.filesystem.FilesystemError.m_imp* imp, uint flags)
	{
		// As in DestroyDirImp, bit 0 of flags decides whether the storage is also freed.
		DestructErrorImp(imp);
		if ((flags & 1u) != 0u)
		{
			delete(imp);
		}
		return imp;
	}

	public static unsafe void InitStaticCategory1()
	{
		alg = che();
	}

	/// <summary>
	/// When x and y are equal, y is returned, which has the same value. The polygon argument is not
	/// read.
	/// </summary>
	public static unsafe int CheckMin(DLPolygon* polygon, int x, int y) => x < y ? x : y;

	public static unsafe int CheckMax(DLPolygon* polygon, int x, int y) => x < y ? y : x;

	public static unsafe bool IsPointIn(DLPolygon* polygon, int x, int y)
	{
		// The integer coordinates are widened to double and passed to the floating-point overload.
		return IsPointIn(polygon, (double)x, (double)y);
	}

	public static unsafe bool IsPointInBounds(DLPolygon* polygon, double x, double y)
	{
		// The corner at offsets 44 and 48 is the lower bound; the values at 52 and 56 are extents
		// added to it.
		int lowerLeftX = *(int*)((byte*)polygon + 44);
		int lowerLeftY = *(int*)((byte*)polygon + 48);
		// Both bounds are inclusive. With a corner at (10, 20) and extents 5 and 5, x passes from
		// 10 to 15 and y from 20 to 25.
		return x >= lowerLeftX && x <= *(int*)((byte*)polygon + 52) + lowerLeftX
			&& y >= lowerLeftY && y <= *(int*)((byte*)polygon + 56) + lowerLeftY;
	}

	public static unsafe DLRectShape* GetBoundingRect(DLPolygon* polygon, DLRectShape* rect)
	{
		// The polygon starts with its rectangle shape, so the bounding rectangle is copied from
		// the polygon's own address.
		CopyRectShape(rect, (DLRectShape*)polygon);
		return rect;
	}

	public static unsafe int GetPointCount(DLPolygon* polygon)
	{
		return *(int*)((byte*)polygon + 60);
	}

	public static unsafe int* GetPointsX(DLPolygon* polygon)
	{
		// Returns the stored array pointer itself, not a copy, so writes through it change the
		// polygon. The count is the value GetPointCount returns.
		return *(int**)((byte*)polygon + 64);
	}

	public static unsafe int* GetPointsY(DLPolygon* polygon)
	{
		return *(int**)((byte*)polygon + 68);
	}

	public static unsafe void InitStaticCategory2()
	{
		amf = che();
	}

	public static unsafe void SetPageID(DLPage* page, std.String* pgID)
	{
		// The page identifier is the string at offset 4 of the page; AssignString replaces its
		// whole contents.
		AssignString((std.String*)((byte*)page + 4), pgID, 0u, uint.MaxValue);
	}

	public static unsafe int GetPageWidth(DLPage* page)
	{
		return *(int*)((byte*)page + 56);
	}

	public static unsafe int GetPageHeight(DLPage* page)
	{
		return *(int*)((byte*)page + 60);
	}

	public static unsafe std.String* GetDocumentID(DLDocument* document, std.String* result)
	{
		*(int*)((byte*)result + 24) = 15;
		*(int*)((byte*)result + 20) = 0;
		*((byte*)result + 4) = 0;
		AssignString(result, (std.String*)((byte*)document + 4), 0u, uint.MaxValue);
		return result;
	}

	public static unsafe void SetDocumentID(DLDocument* document, std.String* docID)
	{
		AssignString((std.String*)((byte*)document + 4), docID, 0u, uint.MaxValue);
	}

	public static unsafe std.PageMap.Iterator* GetZonePageIterator(DLZone* zone, std.PageMap.Iterator* result)
	{
		*(int*)result = *(int*)((byte*)zone + 80);
		return result;
	}

	public static unsafe bool IsZoneAttached(DLZone* zone)
	{
		// A non-zero value at offset 84 is treated as attached.
		return *(int*)((byte*)zone + 84) != 0;
	}

	public static unsafe std.StringMap.ConstIterator* InitIterator(std.StringMap.ConstIterator* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	public static unsafe std.StringMapEntry* GetEntry(std.StringMap.ConstIterator* iterator)
	{
		// An entry value starts 12 bytes into its tree node.
		return (std.StringMapEntry*)(*(byte**)iterator + 12);
	}

	public static unsafe std.PageMap.Iterator* InitIterator(std.PageMap.Iterator* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	public static unsafe std.DocumentMap.Iterator* InitIterator(std.DocumentMap.Iterator* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	public static unsafe bool IsStringVectorEmpty(std.StringVector* vector)
	{
		// A null first pointer means no storage has been allocated, which counts as empty.
		uint first = *(uint*)((byte*)vector + 4);
		int count;
		if (first == 0u)
		{
			count = 0;
		}
		else
		{
			// The count is the byte span between the first and last pointers divided by the
			// 28-byte string size. For a 56-byte span, count is 2.
			count = (*(int*)((byte*)vector + 8) - (int)first) / 28;
		}
		return count == 0;
	}

	public static unsafe std.StringVector.ConstIterator* InitIterator(std.StringVector.ConstIterator* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	public static unsafe bool StringVectorIteratorsDiffer(std.StringVector.ConstIterator* iterator, std.StringVector.ConstIterator* _Right)
	{
		return *(int*)iterator != *(int*)_Right;
	}

	public static unsafe std.String* NodeValue(std.StringSet._Node* _Pnode)
	{
		// As with GetEntry, the stored value begins 12 bytes into the node.
		return (std.String*)((byte*)_Pnode + 12);
	}

	public static unsafe std.StringMap.Iterator* FindInStringMap(std.StringMap* map, std.StringMap.Iterator* result, std.String* _Keyval)
	{
		*(int*)result = FindStringMapNode(map, _Keyval);
		return result;
	}

	public static unsafe std.PageMap.ConstIterator* InitIterator(std.PageMap.ConstIterator* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	public static unsafe std.DocumentMap.ConstIterator* InitIterator(std.DocumentMap.ConstIterator* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	public static unsafe std.StringVector.ConstIterator* IncrementStringVectorIterator(std.StringVector.ConstIterator* iterator)
	{
		*(int*)iterator = *(int*)iterator + 28;
		return iterator;
	}

	public static unsafe bool StringVectorIteratorsEqual(std.StringVector.ConstIterator* iterator, std.StringVector.ConstIterator* _Right)
	{
		return *(int*)iterator == *(int*)_Right;
	}

	public static unsafe std.String* EntryKey(std.StringMapEntry* _Val)
	{
		return (std.String*)_Val;
	}

	public static unsafe void InitStaticCategory3()
	{
		amt = che();
	}

	public static unsafe void InitStaticCategory4()
	{
		re = chg();
	}

	public static unsafe void InitStaticCategory5()
	{
		aci = cit();
	}

	public static unsafe void InitStaticCategory6()
	{
		acj = cit();
	}

	public static unsafe void InitStaticCategory7()
	{
		acc = chg();
	}

	public static unsafe void ClearXml(xml* node)
	{
		// The string at the start of the xml node is released and reset with the same capacity
		// rule used for plain strings.
		uint* capacity = (uint*)((byte*)node + 24);
		if (*capacity >= 16u)
		{
			delete(*(void**)((byte*)node + 4));
		}
		*capacity = 15u;
		*(int*)((byte*)node + 20) = 0;
		*((byte*)node + 4) = 0;
	}

	public static unsafe std.String* ReadXmlField1(xml* node, std.String* result)
	{
		// The value at offset 28 of the node is passed as the third argument; ReadXmlField2,
		// ReadXmlField3 and CountXml pass the same field.
		cem(node, result, *(uint*)((byte*)node + 28));
		return result;
	}

	public static unsafe std.String* ReadXmlField2(xml* node, std.String* result)
	{
		ceo(node, result, *(uint*)((byte*)node + 28));
		return result;
	}

	public static unsafe std.String* ReadXmlField3(xml* node, std.String* result)
	{
		ceq(node, result, *(uint*)((byte*)node + 28));
		return result;
	}

	public static unsafe uint CountXml(xml* node)
	{
		return CountXml(node, *(uint*)((byte*)node + 28));
	}

	public static unsafe std.String* Insert(std.String* str, uint _Off, std.String* _Right)
	{
		// Inserts the whole of _Right: position 0 and uint.MaxValue as the count select
		// everything.
		return Insert(str, _Off, _Right, 0u, uint.MaxValue);
	}

	public static unsafe sbyte* CharAt(std.String* str, uint _Off)
	{
		// Any offset at or past the size, including one equal to the size, goes to ReportOutOfRange
		// before the character is addressed.
		if (*(uint*)((byte*)str + 20) <= _Off)
		{
			ReportOutOfRange((std._String_base*)str);
		}
		// After the range check, the capacity decides whether the characters are inline or on the
		// heap.
		byte* data;
		if (*(uint*)((byte*)str + 24) >= 16u)
		{
			data = *(byte**)((byte*)str + 4);
		}
		else
		{
			data = (byte*)str + 4;
		}
		return (sbyte*)(data + (int)_Off);
	}

	public static unsafe uint Find(std.String* str, std.String* _Right, uint _Off)
	{
		// The size and data pointer of _Right are read directly, so embedded zero bytes are
		// searched too.
		uint count = *(uint*)((byte*)_Right + 20);
		int data;
		if (*(uint*)((byte*)_Right + 24) >= 16u)
		{
			data = *(int*)((byte*)_Right + 4);
		}
		else
		{
			data = (int)((byte*)_Right + 4);
		}
		return Find(str, data, _Off, count);
	}

	public static unsafe uint Find(std.String* str, sbyte* _Ptr, uint _Off)
	{
		// The needle length comes from strlen, so the search stops at the first zero byte of _Ptr.
		return Find(str, _Ptr, _Off, strlen(_Ptr));
	}

	public static unsafe uint ReverseFind(std.String* str, sbyte* _Ptr, uint _Off)
	{
		// Same length rule as Find with a character pointer, applied to the reverse search.
		return ReverseFind(str, _Ptr, _Off, strlen(_Ptr));
	}

	public static unsafe std.StringMapNodeAllocator* InitMapAllocator(std.StringMapNodeAllocator* allocator)
	{
		return allocator;
	}

	public static unsafe std.StringMapEntry* GetEntry(std.StringMap.Iterator* iterator)
	{
		return (std.StringMapEntry*)(*(byte**)iterator + 12);
	}

	public static unsafe std.StringMap.Iterator* InitIterator(std.StringMap.Iterator* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	public static unsafe std.StringMap.Iterator* IncrementStringMapIterator(std.StringMap.Iterator* iterator)
	{
		// The mutable iterator shares its layout with the const one, so it reuses the const step.
		StepStringMapIterator((std.StringMap.ConstIterator*)iterator);
		return iterator;
	}

	public static unsafe uint MaxSize(std.StringMap* map)
	{
		// A fixed constant, the same one returned by the allocator overload, independent of the
		// map's contents.
		return 76695844u;
	}

	public static unsafe std.StringMap.ConstIterator* IncrementStringMapConstIterator(std.StringMap.ConstIterator* iterator)
	{
		StepStringMapIterator(iterator);
		return iterator;
	}

	public static unsafe uint MaxSize(std.StringMapNodeAllocator* allocator)
	{
		return 76695844u;
	}

	public static unsafe uint* Min(uint* _Left, uint* _Right)
	{
		// On a tie _Left is returned, so the first argument wins when the values are equal.
		if (*_Right < *_Left)
		{
			return _Right;
		}
		return _Left;
	}
}
