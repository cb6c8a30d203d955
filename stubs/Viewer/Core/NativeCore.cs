// Stand-in for the viewer's native core behind the bridge's imports: application, frame, edit document, view, materials, partition, gizmo tool, section bar, recent files, dockable bars, page-out and start-up.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PelvoTor.Core
{
    public static unsafe partial class NativeCore
    {
        // Every object the core hands out is a block of unmanaged memory, found again by its address.
        private static readonly Dictionary<IntPtr, object> s_objects = new Dictionary<IntPtr, object>();

        // The core's globals, each a slot of native memory the bridge reads.
        public static readonly void** CurrentFrame = (void**)NewSlot();
        public static readonly void** CurrentDocument = (void**)NewSlot();
        public static readonly byte* InAppEnableWindowCode = (byte*)NewSlot();
        public static readonly void** CurrentSectionBar = (void**)NewSlot();

        private static void* NewSlot() { return New(null, 8); }

        // Allocates zeroed native memory owned by a core object (operator new).
        public static void* New(object owner, int size)
        {
            IntPtr p = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) ((byte*)p)[i] = 0;
            s_objects[p] = owner;
            return (void*)p;
        }

        // A native object whose first words point to tables of functions (vtables).
        public static void* NewObject(void*[] table, void*[] second = null)
        {
            void** obj = (void**)New(null, 16);
            obj[0] = Table(table);
            obj[1] = second == null ? null : Table(second);
            return obj;
        }

        private static void* Table(void*[] entries)
        {
            void** t = (void**)New(null, entries.Length * 8);
            for (int i = 0; i < entries.Length; i++) t[i] = entries[i];
            return t;
        }

        private static void* Fn(void* obj, int table, int slot) { return ((void**)((void**)obj)[table])[slot]; }

        private static T Get<T>(void* p) where T : class
        {
            object o;
            return p != null && s_objects.TryGetValue((IntPtr)p, out o) ? o as T : null;
        }

        // operator delete; deleting the registered section-bar implementation removes the section bar.
        public static void Delete(void* p)
        {
            if (p == null) return;
            if (s_section_bar != null && s_section_bar.Impl == p)
            {
                *CurrentSectionBar = null;
                Delete(s_section_bar.Ptr);
                s_section_bar = null;
            }
            if (s_objects.Remove((IntPtr)p))
                Marshal.FreeHGlobal((IntPtr)p);
        }

        public static bool IsLive(void* p) { return s_objects.ContainsKey((IntPtr)p); }
    }
}
