/*
 * Blittable form of MelvaTiaTraceHint that MelvaTia_GetTraceHint returns by value: the same
 * fields in the same order, with each ANSI string as a pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct InternalTraceHint
    {
        public MelvaTiaResult Result;
        public IntPtr SessionId;
        public IntPtr RefSessionId;
        public IntPtr Uuid;
        public IntPtr ServiceProtocol;
        public IntPtr RefSourceType;
    }
}
