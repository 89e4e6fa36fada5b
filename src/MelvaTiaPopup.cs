/*
 * One popup: the id that MelvaTia_SetPopupDisallowed takes and an ANSI url.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MelvaTiaPopup
    {
        public int PopupId;
        [MarshalAs(UnmanagedType.LPStr)]
        public string Url;
    }
}
