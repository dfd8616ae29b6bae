/*
 * Loads the native libengt library that matches the process bitness and declares its exported
 * functions for P/Invoke. The static constructor runs before the first use of any member, so it
 * always runs before the first native call. It builds the path from the folder of this assembly
 * plus an AMD64 or x86 subfolder and calls LoadLibrary on that full path. The DllImport
 * declarations below name only "libengt.dll", so Windows can bind them to the module that is
 * already loaded.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using Zallevia.Engt.LibEngtWrapper.libENGTDll.LibEngtDatatypes;

namespace Zallevia.Engt.LibEngtWrapper.libENGTDll
{
    static internal class DllStaticAccess
    {
       //---Constant: engt library path and name
        private const string libEngtLibName = "libengt.dll";

        //---Static constructor: Initially, set LoadLibary path
        static DllStaticAccess()
        {
            // check if we have 32 or 64 bit and initialize based on the result
            var programFolder = Path.GetDirectoryName((new Uri(typeof(DllStaticAccess).Assembly.CodeBase)).LocalPath);            
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so this checks the
            // process, not the operating system.
            var x64 = (IntPtr.Size == 8);
            var x64Folder = x64 ? @"\AMD64\" : @"\x86\";            
            
            // The folder strings carry both backslashes, so the result is <assembly
            // folder>\AMD64\libengt.dll in a 64-bit process or <assembly folder>\x86\libengt.dll
            // in a 32-bit one.
            var libengtPath = programFolder+ x64Folder + libEngtLibName;            
            LoadLibrary(libengtPath);
        }

        //---start of function imports
        [DllImport("kernel32.dll")]
        static extern IntPtr LoadLibrary(string dllToLoad);



        ////ENGT STACK
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_lib_init(IntPtr engtDriver, IntPtr uid, byte uidBufferSize, IntPtr engtBuffer, uint engtBufferSize);
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_lib_deinit(IntPtr engtDriver);
        /// <summary>
        /// The marshaler does not keep these callback delegates alive after the call returns, so
        /// the caller must hold references to them for as long as native code may invoke them.
        /// </summary>
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_router_init_tech(IntPtr engtDriver, int techType, EngtCbSender engtCbSender, EngtCbScanner engtCbScanner, int interfaceId);
        /// <summary>
        /// The six handlers come in lock and release pairs, one pair each for the da, queue and
        /// frame pre-buffer sections.
        /// </summary>
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_init_mutex_api(
            IntPtr engtDriver,
            EngtCbMutexHandler daLockEngtCbMutexHandler,
            EngtCbMutexHandler daReleaseEngtCbMutexHandler,
            EngtCbMutexHandler queueLockEngtCbMutexHandler,
            EngtCbMutexHandler queueRelEngtCbMutexHandler,
            EngtCbMutexHandler framePreBufferLockCbMutexHandler,
            EngtCbMutexHandler framePreBufferReleaseCbMutexHandler);
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_register_payload_handler(
             IntPtr engtDriver,
             UInt16 payloadType,
             EngtCbEngpPayloadHandler engtCbEngpPayloadHandler);

        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_lib_process(IntPtr engtDriver);
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_lib_process_var_interval(IntPtr engtDriver, ushort elapsedMs);
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_router_scan_networks(IntPtr engtDriver);
        /// <summary>
        /// payloadLen and sessionTimeout are 16-bit values, so a single payload length cannot
        /// exceed 65535.
        /// </summary>
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_send_request(IntPtr engtDriver, IntPtr path, UInt16 payloadType, IntPtr payload, UInt16 payloadLen, IntPtr session, UInt16 sessionTimeout);
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_process_frame(IntPtr engtDriver, IntPtr srcAddress, IntPtr data, UInt16 dataLen);


        /// <summary>
        /// Call this before walking the lookup table with engt_user_da_get_next_lut_entry.
        /// </summary>
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_user_da_reset_lut_reader(IntPtr engtDriver);
        /// <summary>
        /// The native side fills lutEntry in place through the ref parameter, once per call.
        /// </summary>
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_user_da_get_next_lut_entry(IntPtr engtDriver, ref EngtStructLookupTableEntryData lutEntry);
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_helper_get_queue_count(IntPtr engtDriver);
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr engt_helper_get_driver();
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_helper_get_driver_size();
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr engt_helper_get_buffer();
        /// <summary>
        /// This is the smallest size to pass as engtBufferSize to engt_lib_init, converted from int
        /// to uint.
        /// </summary>
        [DllImport("libengt.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int engt_get_engt_driver_min_buffer_size();
    }
}
