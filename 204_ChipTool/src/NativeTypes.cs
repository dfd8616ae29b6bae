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
    internal struct _DebugHeapString { }
    internal struct _DebugHeapTag_t { }
    internal struct _Lockit { }
    internal struct _String_base { }
    internal struct aa { }
    internal struct ac { }
    internal struct aj { }
    internal struct ao { }
    internal struct ap { }

    internal struct at
    {
        internal struct iterator { }
        internal struct const_iterator { }
    }

    internal struct ay { }
    internal struct az { }
    internal struct ba { }
    internal struct bidirectional_iterator_tag { }
    internal struct c { }
    internal struct e { }
    internal struct f { }
    internal struct ios_base { }
    internal struct j { }
    internal struct k { }

    internal struct locale
    {
        internal struct facet { }
        internal struct id { }
    }

    internal struct logic_error { }

    internal struct m
    {
        internal struct sentry { }
    }

    internal struct n
    {
        internal struct sentry { }
    }

    internal struct o
    {
        internal struct _Sentry_base { }
        internal struct sentry { }
    }

    internal struct p
    {
        internal struct _Sentry_base { }
        internal struct sentry { }
    }

    internal struct q
    {
        internal struct _Node { }
    }

    internal struct r { }
    internal struct s { }
    internal struct t { }
    internal struct x { }
    internal struct y { }
}
