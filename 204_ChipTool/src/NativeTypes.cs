// Native C++ types of the ChipFind scanner that the module reaches only through pointers (the decompiled module
// names them and never declares them). They are opaque here: the module's own code works on them by byte offsets.
internal struct CChipControl { }

public struct CDevDataList { }

internal struct DevData { }

internal struct CScanBuffer { }

internal struct CUdpComm { }

internal struct exception { }

internal struct bad_cast { }

internal struct _s__ThrowInfo { }

internal struct _RTL_CRITICAL_SECTION { }

internal struct sockaddr { }

internal struct WSAData { }

namespace std
{
    // The C++ standard library types the scanner's code uses. C# has no templates, so an instantiation is named after
    // its template and arguments: basic_string_char is basic_string<char>, allocator_List_Node the allocator of the
    // _Node of list<DevData>, basic_string_char_DebugHeapAllocator the string over _DebugHeapAllocator<char> that
    // _DebugHeapString derives from. e keeps the decompiler's name: nothing in the module shows what it stands for.
    internal struct _DebugHeapString { }
    internal struct _DebugHeapTag_t { }
    internal struct _Lockit { }
    internal struct _String_base { }
    internal struct basic_streambuf_char { }
    internal struct basic_streambuf_wchar_t { }
    internal struct basic_string_wchar_t { }
    internal struct basic_ios_char { }
    internal struct basic_ios_wchar_t { }

    internal struct list_DevData
    {
        internal struct iterator { }
        internal struct const_iterator { }
    }

    internal struct allocator_List_Node { }
    internal struct allocator_List_Nodeptr { }
    internal struct _String_val_char_DebugHeapAllocator { }
    internal struct bidirectional_iterator_tag { }
    internal struct allocator_char { }
    internal struct e { }
    internal struct basic_string_char { }
    internal struct ios_base { }
    internal struct ctype_char { }
    internal struct ctype_wchar_t { }

    internal struct locale
    {
        internal struct facet { }
        internal struct id { }
    }

    internal struct logic_error { }

    internal struct basic_ostream_wchar_t
    {
        internal struct sentry { }
    }

    internal struct basic_ostream_char
    {
        internal struct sentry { }
    }

    internal struct basic_istream_wchar_t
    {
        internal struct _Sentry_base { }
        internal struct sentry { }
    }

    internal struct basic_istream_char
    {
        internal struct _Sentry_base { }
        internal struct sentry { }
    }

    internal struct _List_nod_DevData
    {
        internal struct _Node { }
    }

    internal struct _List_ptr_DevData { }
    internal struct _List_val_DevData { }
    internal struct allocator_DevData { }
    internal struct _DebugHeapAllocator_char { }
    internal struct basic_string_char_DebugHeapAllocator { }
}
