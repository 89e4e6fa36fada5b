/*
 * Holds the native library name and the Cdecl calling convention that every MelvaTiaNative import
 * binds to.
 */
using System.Runtime.InteropServices;

namespace DalsaZo.NET
{
	class GlobalConstant
	{
		/// <summary>
		/// DllImport resolves this name to the platform's library file, such as DalsaZo.dll on
		/// Windows.
		/// </summary>
		public const string CORE_LIBRARY_NAME = "DalsaZo";

		public const CallingConvention CPP_LIBRARY_FUNCTION_CALLING_CONVENTION = CallingConvention.Cdecl;
		public const CallingConvention CPP_LIBRARY_CALLBACK_CALLING_CONVENTION = CallingConvention.Cdecl;
	}
}
